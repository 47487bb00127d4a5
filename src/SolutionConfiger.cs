/*
 * Holds the program-wide solution list and moves it to and from an XML file next to the
 * executable. Both methods wrap the static list in a SolutionInfoCollection for XmlSerializer.
 * Deserialize replaces WHOLE_CONFIG. Serialize writes the whole list out and overwrites the
 * previous file.
 */
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.IO;

namespace SwitchTCPIP
{
    internal class SolutionConfiger
    {
      
        /// <summary>
        /// Shared by all code. Deserialize swaps in a new list instead of refilling this one, so
        /// references taken earlier keep the old list.
        /// </summary>
        internal static List<SolutionInfo> WHOLE_CONFIG = new List<SolutionInfo>();
        internal static SolutionInfo CurrentSolution = null;


        /// <summary>
        /// Kept in the program's own folder, whatever the working directory it was started from.
        /// </summary>
        private static readonly string FilePath = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "SwitchTCPIP.xml");
        private XmlSerializer xmlser = new XmlSerializer(typeof(SolutionInfoCollection));

        /// <summary>
        /// 序列化  将上面的 List WHOLE_CONFIG 全部序列化到文件 SwitchTCPIP.xml 中去。
        /// </summary>
        /// <returns></returns>
        public bool Serialize()
        {
            bool IsOK = true;
            // The writer is created before the try, so a failure to open the file is thrown to the
            // caller instead of returning false. The file is written in GB2312.
            XmlTextWriter xmlWriter = new XmlTextWriter(FilePath, Encoding.GetEncoding("GB2312"));
            xmlWriter.Formatting = Formatting.Indented;
            try
            {
                SolutionInfoCollection whole_config = new SolutionInfoCollection();
                whole_config.SolutionInfos = WHOLE_CONFIG.ToArray();
                xmlser.Serialize(xmlWriter, whole_config);
            }
            catch
            {
                IsOK = false;
            }
            finally
            {
                xmlWriter.Close();
            }
            return IsOK;
        }

        /// <summary>
        /// 反序列化  从 xml文件中 读取方案，并填充到上面的 List WHOLE_CONFIG 中去
        /// </summary>
        /// <returns></returns>
        public bool Deserialize()
        {
            bool bRtn = true;
            // A missing file counts as success and leaves WHOLE_CONFIG unchanged.
            if (!File.Exists(FilePath))
                return true;

            FileStream fs = new FileStream(FilePath, FileMode.Open, FileAccess.Read);
            SolutionInfoCollection whole_config = null;
            try
            {
                whole_config = xmlser.Deserialize(fs) as SolutionInfoCollection;
                // If the root does not parse, or the array wrapper is absent and SolutionInfos is
                // null, the exception is caught. The method then returns false and the old list is
                // kept.
                WHOLE_CONFIG = new List<SolutionInfo>(whole_config.SolutionInfos);
            }
            catch
            {
                bRtn = false;
            }
            finally
            {
                fs.Close();
            }
            return bRtn;
        }
    }
}
