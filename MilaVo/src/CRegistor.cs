/*
 * Handles runtime licensing through the JalvoVik API. RegisteSoftWare takes a fixed product name
 * and the device's machine code, reads the stored register code from Config\SoftwareRegister.xml,
 * and passes all three to RegisterForRuntime, returning its result. ReadEndDateTime turns the
 * trial end date reported by the API into a DateTime. SaveRegisterInfo writes the three values
 * back into the same XML file, which must already contain the RegisterInfo nodes.
 */
using System;

using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using JalvoVik.Objects;

namespace MilaVo
{
    public class CRegistor
    {
        /// <summary>
        /// Null until RegisteSoftWare runs, which sets it to the fixed product name used for
        /// registration.
        /// </summary>
        public string RegistoerUserName = null;

        /// <summary>
        /// 注册软件
        /// </summary>
        public bool RegisteSoftWare()
        {
            string productName = "SmartMap Office";
            string machineCode = JalvoVik.Objects.API.GetDevice(DEVICE_PARAM.MACHINE_INDEX);      //机器码
            string registerCode = "";
            // Only registerCode is changed by this call; the product name and machine code pass
            // through unchanged. Any load or lookup failure surfaces here as an Exception.
            ReadRegisterInfo(ref productName, ref machineCode, ref registerCode);
            RegistoerUserName = productName;
            bool bRet = JalvoVik.Objects.API.RegisterForRuntime(productName, machineCode, registerCode);
            return bRet;
        }

        //读取注册信息
        public DateTime ReadEndDateTime()
        {
            string productName = null;
            int beginDate, endDate;
            // endDate is read as an integer of the form yyyyMMdd: the first four digits give the
            // year, the next two the month and the last two the day.
            JalvoVik.Objects.API.GetTrialLicInfo(out productName, out beginDate, out endDate);
            // A zero end date means there is no trial limit, so the current time is returned
            // instead.
            if (endDate == 0)   //正式產品
                return DateTime.Now;
            string str = endDate.ToString();
            // Throws if endDate has fewer than eight digits or does not form a valid calendar
            // date.
            int year = int.Parse(str.Substring(0, 4));
            int month = int.Parse(str.Substring(4, 2));
            int day = int.Parse(str.Substring(6, 2));
            DateTime dtEnd = new DateTime(year, month, day);

            return dtEnd;
        }

        private void ReadRegisterInfo(ref string strUserName, ref string strMachineCode, ref string strRegisterCode)
        {
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                // GetDirectoryName of the startup folder gives its parent, so the Config folder
                // sits beside the program folder, not inside it.
                string curPath = System.IO.Path.GetDirectoryName(Application.StartupPath);  //上层目录
                string fileName = curPath + "\\Config\\SoftwareRegister.xml";
                xmlDoc.Load(fileName);
                strRegisterCode = xmlDoc.SelectSingleNode("RegisterInfo/RegisterCode").InnerText;
            }
            catch (Exception ex)
            {
                // Only the message is kept; the original exception type and stack trace are lost.
                throw new Exception(ex.Message);
            }
        }
        //保存注册信息
        public void SaveRegisterInfo(string strUserName, string strMachineCode, string strRegisterCode)
        {
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                string curPath = System.IO.Path.GetDirectoryName(Application.StartupPath);  //上层目录
                string fileName = curPath + "\\Config\\SoftwareRegister.xml"; 
                xmlDoc.Load(fileName);
                // All three nodes must already exist under the RegisterInfo root. The file is then
                // overwritten in place.
                xmlDoc.SelectSingleNode("RegisterInfo/MachineCode").InnerText = strMachineCode;
                xmlDoc.SelectSingleNode("RegisterInfo/UserName").InnerText = strUserName;
                xmlDoc.SelectSingleNode("RegisterInfo/RegisterCode").InnerText = strRegisterCode;
                xmlDoc.Save(fileName);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
    }
}
