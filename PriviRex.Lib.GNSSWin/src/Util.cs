/*
 * Reads the device's OEM name to pick a GPS manufacturer and chip type. It also keeps the GPS port
 * name, baud rate and correction source as string values under one key in the local machine
 * registry. The write methods clear every value under that key before writing the three settings.
 * The read methods fill a SerialPort or a source integer from those values, and ReadGpsParams
 * writes the port's current settings when the key is absent. Every registry method catches
 * failures and reports them as a false result.
 */
using System;
using System.Text;
using System.IO.Ports;
using Microsoft.Win32;

namespace PriviRex.Lib.GNSSWin
{
    /// <summary>
    /// Static helpers only; nothing here keeps instance state.
    /// </summary>
    internal class Util
    {
        /// <summary>
        /// GPS终端设备（名称、芯片制造商等）。
        /// </summary>
        /// <param name="man">芯片的制造商</param>
        /// <param name="chip">芯片的类型</param>
        /// <returns>设备根容器建制名称。</returns>
        public static string RetrieveDeviceOEM(ref GpsManufacturer man, ref GpsChip chip)
        {
            StringBuilder strBuilder = new StringBuilder(256);
            // Asks the system for its OEM information string through the native call below,
            // passing the 256-character buffer capacity as the size.
            bool bRetVal = NativeInvoker.SystemParametersInfo(
                // action to take
                NativeInvoker.SPI_GETOEMINFO,
                // size of the buffer referenced by strBuilder
                strBuilder.Capacity,
                // strBuilder is the buffer that receives the information
                strBuilder,
                // No WIN.INI being used
                0
                );

            // The raw OEM text is returned as the name unless a branch below replaces it,
            // including when the call fails.
            string gps_name = strBuilder.ToString();
            if (bRetVal)
            {
                // Prefixes are compared on the lowercased text, so matching ignores case. Each
                // recognised prefix sets a manufacturer and chip pair, and two branches also swap
                // in a fixed product name.
                if (strBuilder.ToString().ToLower().StartsWith("pisn") || strBuilder.ToString().ToLower().StartsWith("geofanci"))
                {
                    man = GpsManufacturer.PisnTech;
                    chip = GpsChip.Ublox;

                    gps_name = "PisnTech S300";
                }
                else if (strBuilder.ToString().ToLower().StartsWith("trimble") || strBuilder.ToString().ToLower().StartsWith("juno"))
                {
                    man = GpsManufacturer.Trimble;
                    chip = GpsChip.Sirf;
                }
                else if (strBuilder.ToString().ToLower().StartsWith("getac"))
                {
                    man = GpsManufacturer.Getac;
                    chip = GpsChip.Sirf;
                }
                else if (strBuilder.ToString().ToLower().StartsWith("bap"))
                {
                    man = GpsManufacturer.BAP;
                    chip = GpsChip.Ublox;

                    gps_name = "PisnTech S-Series";
                }
                else
                {
                    man = GpsManufacturer.Unknow;
                    chip = GpsChip.Unknow;
                }
            }
            else
            {
                man = GpsManufacturer.Unknow;
                chip = GpsChip.Unknow;
            }

            return gps_name;
        }

        /// <summary>
        /// 写GPS参数。
        /// </summary>
        /// <remarks>
        /// 本方法将清除原先注册表中的GPS参数。
        /// </remarks>
        /// <param name="portName">端口名</param>
        /// <param name="baudrate">波特率</param>
        /// <returns>操作是否成功</returns>
        public static bool WriteGpsParams(string portName, int baudrate)
        {
            bool result = false;
            RegistryKey gpsRootKey = null;
            try
            {
                // Opened writable because each existing value is read and then deleted below.
                gpsRootKey = Registry.LocalMachine.OpenSubKey(GPS_ROOT_PATH, true);

                int source = 0;
                if (gpsRootKey != null)
                {
                    string[] names = gpsRootKey.GetValueNames();
                    for (int i = 0; i < names.Length; i++)
                    {
                        try
                        {
                            // Only the existing Source value is carried over. A parse failure is
                            // ignored and leaves source at 0. Every value, this one included, is
                            // then deleted.
                            if (names[i] == GPS_SOURCE_KEY)
                                source = Int32.Parse(gpsRootKey.GetValue(names[i]).ToString());
                        }
                        catch { }
                        gpsRootKey.DeleteValue(names[i]);
                    }
                }
                else
                {
                    // When there is no key yet, it is created and source stays 0.
                    gpsRootKey = Registry.LocalMachine.CreateSubKey(GPS_ROOT_PATH);
                }

                // All three values are stored as strings, which the read methods parse back with
                // Int32.Parse.
                gpsRootKey.SetValue(GPS_PORT_KEY, portName);
                gpsRootKey.SetValue(GPS_BAUDRATE_KEY, baudrate.ToString());
                gpsRootKey.SetValue(GPS_SOURCE_KEY, source.ToString());

                result = true;
            }
            catch
            {
                result = false;
            }
            finally
            {
                // The key is closed on every path, including after an exception.
                if (gpsRootKey != null) gpsRootKey.Close();
            }

            return result;
        }
        /// <summary>
        /// 写GPS参数。
        /// </summary>
        /// <remarks>
        /// 本方法将清除原先注册表中的GPS参数。
        /// </remarks>
        /// <param name="portName">端口名</param>
        /// <param name="baudrate">波特率</param>
        /// <param name="source">修正选项：SBAS 或 不使用修正</param>
        /// <returns>操作是否成功</returns>
        public static bool WriteGpsParams(string portName, int baudrate, int source)
        {
            bool result = false;
            RegistryKey gpsRootKey = null;
            try
            {
                gpsRootKey = Registry.LocalMachine.OpenSubKey(GPS_ROOT_PATH, true);

                // Unlike the two-argument overload, the old Source value is not read; the caller's
                // source replaces it.
                if (gpsRootKey != null)
                {
                    string[] names = gpsRootKey.GetValueNames();
                    for (int i = 0; i < names.Length; i++)
                    {
                        gpsRootKey.DeleteValue(names[i]);
                    }
                }
                else
                {
                    gpsRootKey = Registry.LocalMachine.CreateSubKey(GPS_ROOT_PATH);
                }

                gpsRootKey.SetValue(GPS_PORT_KEY, portName);
                gpsRootKey.SetValue(GPS_BAUDRATE_KEY, baudrate.ToString());
                gpsRootKey.SetValue(GPS_SOURCE_KEY, source.ToString());

                result = true;
            }
            catch
            {
                result = false;
            }
            finally
            {
                if (gpsRootKey != null) gpsRootKey.Close();
            }

            return result;
        }

        /// <summary>
        /// 读GPS参数。
        /// </summary>
        /// <param name="gpsPort">GPS端口参数对象。</param>
        /// <returns>操作是否成功</returns>
        public static bool ReadGpsParams(ref SerialPort gpsPort)
        {
            bool result = false;
            RegistryKey gpsRootKey = null;
            try
            {
                // Opened read-only. A missing value leaves the matching port setting untouched,
                // and the result is still true.
                gpsRootKey = Registry.LocalMachine.OpenSubKey(GPS_ROOT_PATH, false);
                if (gpsRootKey != null)
                {
                    string[] names = gpsRootKey.GetValueNames();
                    for (int i = 0; i < names.Length; i++)
                    {
                        if (names[i] == GPS_PORT_KEY)
                            gpsPort.PortName = gpsRootKey.GetValue(names[i]).ToString();
                        // A baud value that is not an integer makes Int32.Parse throw, so the
                        // method returns false. A port name read before it stays set.
                        if (names[i] == GPS_BAUDRATE_KEY)
                            gpsPort.BaudRate = Int32.Parse(gpsRootKey.GetValue(names[i]).ToString());
                    }

                    result = true;
                }
                else 
                {
                    // With no key, the port's current name and rate become the stored defaults,
                    // and Source is written as 0.
                    result = Util.WriteGpsParams(gpsPort.PortName, gpsPort.BaudRate);
                }
            }
            catch
            {
                result = false;
            }
            finally
            {
                if (gpsRootKey != null) gpsRootKey.Close();
            }

            return result;
        }

        /// <summary>
        /// 读GPS参数：修正选项和补充服务选项。
        /// </summary>
        /// <param name="source">修正选项和补充服务选项。</param>
        /// <returns>操作是否成功？</returns>
        public static bool ReadGpsSource(ref int source)
        {
            bool result = false;
            RegistryKey gpsRootKey = null;
            try
            {
                gpsRootKey = Registry.LocalMachine.OpenSubKey(GPS_ROOT_PATH, false);
                if (gpsRootKey != null)
                {
                    string[] names = gpsRootKey.GetValueNames();
                    for (int i = 0; i < names.Length; i++)
                    {
                        if (names[i] == GPS_SOURCE_KEY)
                        {
                            // source is left unchanged if the key or the value is missing. The
                            // result is true whenever the key exists.
                            source = Int32.Parse(gpsRootKey.GetValue(names[i]).ToString());
                            break;
                        }
                    }

                    result = true;
                }
            }
            catch
            {
                result = false;
            }
            finally
            {
                if (gpsRootKey != null) gpsRootKey.Close();
            }

            return result;
        }


        /// <summary>
        /// The key path under HKEY_LOCAL_MACHINE and the value names shared by all the read and
        /// write methods.
        /// </summary>
        private static string GPS_ROOT_PATH = "Software\\PriviRexGPSDevice";
        private static string GPS_PORT_KEY = "ComPort";
        private static string GPS_BAUDRATE_KEY = "Baudrate";
        private static string GPS_SOURCE_KEY = "Source";
    }

    internal static class NativeInvoker
    {
        /// <summary>
        /// coredll.dll is the Windows CE system library. Unicode marshalling makes the
        /// StringBuilder receive a wide-character string.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("coredll.dll", EntryPoint = "SystemParametersInfo", CharSet = System.Runtime.InteropServices.CharSet.Unicode, SetLastError = true)]
        public static extern bool SystemParametersInfo(
            int uiAction,
            int uiParam,
            System.Text.StringBuilder pvParam,
            int fWinIni
            );

        /// <summary>
        /// The action code passed to SystemParametersInfo to request the OEM information string.
        /// </summary>
        public static readonly int SPI_GETOEMINFO = 258;
    }
}
