/*
 * Keeps the terminal application's settings in an XML file in the working directory and serves
 * them to the rest of the program: serial and network devices, code pages, UI language, logging
 * options and registration data. LoadFile and SaveFile walk the same sections in the same order
 * (common values with registration, serial ports, network ports, code pages) under a root element
 * named pseudo_term_config, and both catch every exception and return false. The constructor
 * restores a missing working file from the per-user application data copy, and SaveFile refreshes
 * that copy while IsLicence is false. Devices share one combined index: serial ports first, then
 * network entries. Registration state comes from a per-user registry key or from XOR-masked XML
 * values, and RegstMode records which source matched.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Xml;
using System.Windows.Forms;
using System.IO.Ports;
using Microsoft.Win32;
using System.Management;
using System.IO; 

namespace PseudoTerm
{
    /// <summary>
    /// Holds all settings in memory; nothing is read from disk until LoadFile is called, so before
    /// that the fields hold the defaults set by InitCommon.
    /// </summary>
    public class AppSettingFile
    {
        /// <summary>
        /// A relative name, so both the load and the save resolve it against the process's current
        /// directory.
        /// </summary>
        private string settingFileName = "pseudo_term.ini";

        /// <summary>
        /// Rebuilt on every load from the ports present at that moment, not from the file alone.
        /// </summary>
        public List<ComPortParam> SerialPorts = new List<ComPortParam>();
        /// <summary>
        /// List order fixes each entry's combined device index, which starts after the last serial
        /// port.
        /// </summary>
        public List<NetworkParam> NetworkPorts = new List<NetworkParam>();
        public List<CodePageParam> CodePages = new List<CodePageParam>();
        // アプリケーション
        private string appLanguage;
        // ログ
        private bool logEnabled;
        /// <summary>
        /// Stored as entered; GetLogSaveFolder adds the trailing separator when it is read.
        /// </summary>
        private string logSaveFolder;

        // licence info
        public int RegstMode;
        /// <summary>
        /// Holds a date as the decimal year*10000 + month*100 + day, as written by SetTrial and
        /// split apart by IsTrial.
        /// </summary>
        private uint trialDate;
        /// <summary>
        /// SetTrial sets these and SaveLicence writes them, but no method of this class tests their
        /// values.
        /// </summary>
        private uint dummy1;
        private uint dummy2;
        /// <summary>
        /// Only written to and read from the registry.
        /// </summary>
        private uint regVersion;
        /// <summary>
        /// IsLicence compares these four words with fixed values. SetLicence, LoadLicence or
        /// LoadLicenceFromRegistory fill them.
        /// </summary>
        private uint licelceKey1;
        private uint licelceKey2;
        private uint licelceKey3;
        private uint licelceKey4;
        private string userName;

         // レジストリ情報
        private string RegKey = @"Software\cylebex\PseudoTerm\1.0\Env";

        public AppSettingFile()
        {
            // Only restores the file and resets fields; it does not load anything.
            InitCommon();
        }

        // ファイルのロード
        public bool LoadFile()
        {
            try
            {
                XmlDocument doc = new XmlDocument();

                // Throws when the file is missing or is not well-formed XML; the catch turns that
                // into false.
                doc.Load(settingFileName);

                XmlNode root = doc.SelectSingleNode("pseudo_term_config");

                // Each loader replaces only its own fields, so a failure partway leaves earlier
                // sections already updated and later ones unchanged.
                LoadCommon(root);
                LoadSerialPortSetting(root);
                LoadNetworkSetting(root);
                LoadCodePageList(root);

                return true;
            }
            catch (System.Exception )
            {
                return false;
            }
        }

        // ファイルの書き込み
        public bool SaveFile()
        {
            try
            {
                // A fresh document is built, so anything in the existing file that the Save
                // methods do not produce is dropped when the file is overwritten.
                XmlDocument doc = new XmlDocument();

                XmlElement rootElement = doc.CreateElement("pseudo_term_config");
                doc.AppendChild(rootElement);

                SaveCommon(doc, rootElement);
                SaveSerialPortSetting(doc, rootElement);
                SaveNetworkSetting(doc, rootElement);
                SaveCodePageList(doc, rootElement);

                doc.Save(settingFileName);

                // ライセンス未登録の場合、ユーザフォルダ内へのファイル書き込みも行う
                if( IsLicence() == false )
                {
                    string backPath;
                    // The per-user folder copy is what InitCommon restores when the working file
                    // is missing.
                    backPath = System.Windows.Forms.Application.LocalUserAppDataPath + "\\" + settingFileName;
                    // Overwrites any earlier copy; once registered, saves leave the backup as it
                    // was.
                    System.IO.File.Copy(settingFileName, backPath, true);
                }

                return true;
            }
            catch (System.Exception )
            {
                return false;
            }
        }

        /// <summary>
        /// seerial settting 
        /// </summary>
        /// <param name="root"></param>
        private void LoadSerialPortSetting(XmlNode root)
        {
            // Saved entries for ports absent now are not kept, so the next SaveFile drops them
            // from the file.
            SerialPorts.Clear();

            foreach (string portName in System.IO.Ports.SerialPort.GetPortNames())
            {
                ComPortParam port = new ComPortParam();

                port.PortName = portName;
                // Defaults of 19200 baud, 8 data bits, parity 0 and 1 stop bit remain whenever no
                // saved entry names this port.
                port.Baudrate = 19200;
                port.DataBits = 8;
                port.Parity = 0;
                port.StopBits = 1;

                // load list
                foreach (XmlNode port_node in root.SelectNodes("serial_ports/port"))
                {
                    string name = XmlHelper.LoadText(port_node, "name", "");
                    // Case-sensitive whole-name match; the break means the first matching node
                    // wins if the file repeats a name.
                    if( string.Compare(portName,name) == 0 )
                    {
                        // The current default is passed as the fallback, so each missing element
                        // keeps its default on its own.
                        port.Baudrate = XmlHelper.LoadInt(port_node, "baudrate", port.Baudrate);
                        port.DataBits = XmlHelper.LoadInt(port_node, "databits", port.DataBits);
                        port.Parity = XmlHelper.LoadInt(port_node, "parity", port.Parity);
                        port.StopBits = XmlHelper.LoadInt(port_node, "stopbits", port.StopBits);
                        break;
                    }
                }

                SerialPorts.Add(port);
            }
        }

        /// <summary>
        /// seerial settting 
        /// </summary>
        /// <param name="root"></param>
        private void SaveSerialPortSetting(XmlDocument doc, XmlNode root)
        {
            // Writes every entry in SerialPorts, including ports that only received defaults on
            // load.
            XmlElement portRootNode = doc.CreateElement("serial_ports");
            root.AppendChild(portRootNode);

            foreach (ComPortParam port in SerialPorts)
            {
                XmlElement portNode = doc.CreateElement("port");
                portRootNode.AppendChild(portNode);

                XmlHelper.SaveText(doc, portNode, "name", port.PortName);
                XmlHelper.SaveInt(doc, portNode, "baudrate", port.Baudrate);
                XmlHelper.SaveInt(doc, portNode, "databits", port.DataBits);
                XmlHelper.SaveInt(doc, portNode, "parity", port.Parity);
                XmlHelper.SaveInt(doc, portNode, "stopbits", port.StopBits);
            }
        }

        /// <summary>
        /// network settting 
        /// </summary>
        /// <param name="root"></param>
        private void LoadNetworkSetting(XmlNode root)
        {
            // Network entries come only from the file, in document order.
            NetworkPorts.Clear();

            // load list
            foreach (XmlNode port_node in root.SelectNodes("network_ports/port"))
            {
                NetworkParam port = new NetworkParam();

                port.Title = XmlHelper.LoadText(port_node, "title", "");
                // GetCommDeviceName labels protocol 0 as UDP and 1 as TCP client.
                port.Protocol = XmlHelper.LoadInt(port_node, "protocol", 0);
                port.MyIpAdr = XmlHelper.LoadText(port_node, "address1", "");
                port.MyPort = XmlHelper.LoadInt(port_node, "portnum1", 0);
                port.YouIpAdr = XmlHelper.LoadText(port_node, "address2", "");
                port.YouPort = XmlHelper.LoadInt(port_node, "portnum2", 0);

                NetworkPorts.Add(port);
            }
        }

        /// <summary>
        /// network settting 
        /// </summary>
        /// <param name="root"></param>
        private void SaveNetworkSetting(XmlDocument doc, XmlNode root)
        {
            XmlElement portRootNode = doc.CreateElement("network_ports");
            root.AppendChild(portRootNode);

            foreach (NetworkParam port in NetworkPorts)
            {
                XmlElement portNode = doc.CreateElement("port");
                portRootNode.AppendChild(portNode);

                XmlHelper.SaveText(doc, portNode, "title", port.Title);
                XmlHelper.SaveInt(doc, portNode, "protocol", port.Protocol);
                XmlHelper.SaveText(doc, portNode, "address1", port.MyIpAdr);
                XmlHelper.SaveInt(doc, portNode, "portnum1", port.MyPort);
                XmlHelper.SaveText(doc, portNode, "address2", port.YouIpAdr);
                XmlHelper.SaveInt(doc, portNode, "portnum2", port.YouPort);
            }
        }

        //
        // 通信デバイス情報
        //
        public int GetCommDevices()
        {
            // Total size of the combined index used by GetCommDeviceName and GetCommDeviceParam.
            return (SerialPorts.Count + NetworkPorts.Count);
        }

        /// <summary>
        /// Builds a display label for a combined index. With 2 serial ports and 3 network entries,
        /// idx 1 gives the second serial port and idx 3 becomes 3 - 2 = 1, the second network
        /// entry.
        /// </summary>
        public string GetCommDeviceName(int idx)
        {
            if (idx < 0)
            {
                return "";
            }
            if (idx < SerialPorts.Count)
            {
                StringBuilder szName = new StringBuilder();
                // The resource text is followed by the port name in brackets, e.g. "[COM3]".
                szName.Append( global::PseudoTerm.Properties.Resources.IDS_SERIALPORT);
                szName.Append("[");
                szName.Append(SerialPorts[idx].PortName);
                szName.Append("]");
                return szName.ToString();
            }
            else
            {
                idx -= SerialPorts.Count;
                if (idx < NetworkPorts.Count)
                {
                    StringBuilder szName = new StringBuilder();
                    szName.Append(NetworkPorts[idx].Title);
                    // Any protocol other than 0 or 1 leaves the label as the bare title.
                    switch (NetworkPorts[idx].Protocol)
                    {
                        case 0:
                            szName.Append("[UDP > ");
                            szName.Append(NetworkPorts[idx].YouIpAdr);
                            szName.Append(":");
                            szName.Append(NetworkPorts[idx].YouPort.ToString());
                            szName.Append("]");
                            break;
                        case 1:
                            szName.Append("[TCP(Client) > ");
                            szName.Append(NetworkPorts[idx].YouIpAdr);
                            szName.Append(":");
                            szName.Append(NetworkPorts[idx].YouPort.ToString());
                            szName.Append("]");
                            break;
                    }
                    return szName.ToString();
                }
            }


            // Reached when idx is at or beyond GetCommDevices().
            return "";
        }

        /// <summary>
        /// Returns a new CommParam holding a copy of the chosen entry, so callers can change it
        /// without altering the lists. Only the property for the chosen kind is set; the other
        /// stays null.
        /// </summary>
        public CommParam GetCommDeviceParam(int idx)
        {
            if (idx < 0)
            {
                return null;
            }
            if (idx < SerialPorts.Count)
            {
                CommParam param = new CommParam();

                param.Device = CommParam.DeviceType.SerialPort;
                param.Serial = new ComPortParam();
                param.Serial.Copy(SerialPorts[idx]);

                return param;
            }
            else
            {
                idx -= SerialPorts.Count;
                if (idx < NetworkPorts.Count)
                {
                    CommParam param = new CommParam();

                    param.Device = CommParam.DeviceType.NetworkPort;
                    param.Network = new NetworkParam();
                    param.Network.Copy(NetworkPorts[idx]);

                    return param;
                }
            }

            // Null both for negative indexes and for indexes past the last network entry.
            return null;
        }



        /// <summary>
        /// CodePage情報(コードページのデータを取得する)
        /// </summary>
        public int GetCodePage(int idx)
        {
            // An out-of-range index returns 0, the same value a code page loaded without a code
            // element has.
            if( idx < 0 || idx >= CodePages.Count )
            {
                return 0;
            }
            else
            {
                return CodePages[idx].Code;
            }
        }

        /// <summary>
        /// codepageの設定しているインデックス
        /// </summary>
        public int GetCodePageIndex(int codepage)
        {
            // Index of the first entry with this code, -1 if none; it matches the indexes
            // GetCodePage expects.
            int idx = 0;
            foreach ( CodePageParam param in CodePages )
            {
                if( param.Code == codepage )
                {
                    return idx;
                }
                idx++;
            }
            return -1;
        }

        /// <summary>
        /// First matching name, or an empty string when the code is not listed.
        /// </summary>
        public string GetCodePageName(int codepage)
        {
            foreach (CodePageParam param in CodePages)
            {
                if (param.Code == codepage)
                {
                    return param.Name;
                }
            }
            return "";
        }

        /// <summary>
        /// CodePage情報(読み込み)
        /// </summary>
        private void LoadCodePageList(XmlNode root)
        {
            CodePages.Clear();

            // load list
            foreach (XmlNode node in root.SelectNodes("encodiong/codepage"))
            {
                CodePageParam param = new CodePageParam();

                param.Name = XmlHelper.LoadText(node, "name", "");
                param.Code = XmlHelper.LoadInt(node, "code", 0);
                CodePages.Add(param);
            }
        }

        /// <summary>
        /// CodePage情報(保存)
        /// </summary>
        private void SaveCodePageList(XmlDocument doc, XmlNode root)
        {
            // Spelled exactly as LoadCodePageList reads it.
            XmlElement paramRootNode = doc.CreateElement("encodiong");
            root.AppendChild(paramRootNode);

            foreach (CodePageParam param in CodePages)
            {
                XmlElement paramNode = doc.CreateElement("codepage");
                paramRootNode.AppendChild(paramNode);

                XmlHelper.SaveText(doc, paramNode, "name", param.Name);
                XmlHelper.SaveInt(doc, paramNode, "code", param.Code);
            }
        }

        /// <summary>
        ///  共通設定
        /// </summary>
        private void InitCommon()
        {
            // Copies the per-user backup into place when the working file is missing; File.Copy
            // without overwrite is safe here because the target was just found absent.
            try
            {
                // アプリケーション内のファイルが存在しない場合、ユーザフォルダ内のファイルをコピーする
                if ( File.Exists(settingFileName) == false )
                { 
                    string backPath;
                    backPath = System.Windows.Forms.Application.LocalUserAppDataPath + "\\" + settingFileName;
                    if (File.Exists(backPath) == true)
                    {
                        File.Copy(backPath, settingFileName);
                    }
                }
            }
            catch (System.Exception )
            {
            }
            // 設定値
            appLanguage = "";
            // ログ
            logEnabled = false;
            logSaveFolder = "";

            // 登録情報
            InitLicence();
        }

        /// <summary>
        /// These values sit directly under the root element rather than in their own section.
        /// </summary>
        private void LoadCommon(XmlNode root)
        {
            appLanguage = XmlHelper.LoadText(root, "language", "");

            // ログ
            logEnabled = XmlHelper.LoadBool(root, "log_enabled", false);
            logSaveFolder = XmlHelper.LoadText(root, "log_folder", "");

            // 登録情報
            LoadLicence(root);
        }
        /// <summary>
        /// Writes the same elements LoadCommon reads, followed by the registration values.
        /// </summary>
        private void SaveCommon(XmlDocument doc, XmlNode root)
        {
            // 言語情報
            XmlHelper.SaveText(doc, root, "language", appLanguage);

            // ログ情報
            XmlHelper.SaveBool(doc, root, "log_enabled", logEnabled);
            XmlHelper.SaveText(doc, root, "log_folder", logSaveFolder);

            // 登録情報
            SaveLicence(doc, root);
        }

        /// <summary>
        /// 言語
        /// </summary>
        public void SetLanguage(string lang)
        {
            appLanguage = lang;
        }
        public string GetLanguage()
        {
            return appLanguage;
        }

        //
        // ログ情報
        //
        public void SetLogEnabled(bool ena)
        {
            logEnabled = ena;
        }
        public bool GetLogEnabled()
        {
            return logEnabled;
        }

        public void SetLogSaveFolder(string name)
        {
            logSaveFolder = name;
        }

        /// <summary>
        /// Ensures the folder ends in a separator, using the style the path already has. "C:\logs"
        /// gives "C:\logs\", "C:\logs\" is unchanged, "/var/log" gives "/var/log/", "logs" gives
        /// "logs\", and an empty value stays empty.
        /// </summary>
        public string GetLogSaveFolder()
        {
            if (logSaveFolder.Length > 0)
            {
                int idx = logSaveFolder.LastIndexOf('\\');
                if ( idx >= 0 )
                {
                    if (idx < (logSaveFolder.Length-1))
                    {
                        return logSaveFolder + "\\";
                    }
                    return logSaveFolder;
                }
                
                // Only reached when the path has no backslash at all.
                idx = logSaveFolder.LastIndexOf('/');
                if (idx >= 0)
                {
                    if (idx < (logSaveFolder.Length - 1))
                    {
                        return logSaveFolder + "/";
                    }
                    return logSaveFolder;
                }
                return logSaveFolder + "\\";
            }

            return logSaveFolder;
        }

        //
        // 登録情報
        //
        /// <summary>
        /// ライセンス
        /// </summary>
        private void InitLicence()
        {
            // RegstMode 0 means neither the registry nor the file produced keys that pass
            // IsLicence.
            RegstMode = 0;

            trialDate = 0;
            dummy1 = 0;
            dummy2 = 0;
            licelceKey1 = 0;
            licelceKey2 = 0;
            licelceKey3 = 0;
            licelceKey4 = 0;

            regVersion = 0;

            userName = "";
        }

        /// <summary>
        /// CPUのユニークIDの取得
        /// </summary> 
        private ulong GetCpuID()
        {
            // Queries WMI for processors and parses the first ProcessorId found as hexadecimal; it
            // returns 0 when none is found or parsing throws.
            ManagementObjectSearcher searcher = null;
            ulong cpuId = 0;

            try
            {
                searcher = new ManagementObjectSearcher("SELECT * FROM Win32_Processor");
                foreach (ManagementObject mo in searcher.Get())
                {
                    if (mo["ProcessorId"] != null)
                    {
                        cpuId = UInt64.Parse(mo["ProcessorId"].ToString(), NumberStyles.HexNumber);
                        break;
                    }
                }
            }
            catch( Exception )
            {
            }
            searcher.Dispose();
            return cpuId;
        }

        /// <summary>
        /// Packs the machine name's ASCII bytes into four 32-bit words, repeating the name until 16
        /// bytes are used. For a name "PC1" the first word holds 'P','C','1','P' from high byte to
        /// low.
        /// </summary>
        private uint[] GetIdentCode()
        {
            uint[] identCode = Enumerable.Repeat((uint)0, 4).ToArray();
            try
            {
                string programName = System.Environment.MachineName;
                // Characters outside ASCII are encoded as '?', so names that differ only in such
                // characters give the same words.
                byte[] byteBuffer = System.Text.Encoding.ASCII.GetBytes(programName);
                int bufferIdx = 0;
                int strIdx = 0;

                while (bufferIdx < 16)
                {
                    if (strIdx >= byteBuffer.Length)
                    {
                        strIdx = 0;
                    }
                    // Shifting left by 8 before OR puts earlier bytes in higher positions;
                    // bufferIdx >> 2 moves to the next word every four bytes.
                    identCode[bufferIdx >> 2] = (identCode[bufferIdx >> 2] << 8) | ((uint)(byteBuffer[strIdx] & 0xff));

                    bufferIdx++;
                    strIdx++;
                }
            }
            catch (System.Exception )
            {
            }

            return identCode;
        }

        /// <summary>
        /// Tries the registry first; otherwise it reads the masked file values and tests three
        /// unmaskings in turn: plain, XOR with the CPU id, and XOR with the machine-name words. The
        /// first that passes IsLicence sets RegstMode 2. If none passes, the keys keep the last
        /// attempt and RegstMode stays 0.
        /// </summary>
        private void LoadLicence(XmlNode root)
        {
            RegstMode = 0;

            trialDate = 0;
            dummy1 = 0;
            dummy2 = 0;
            licelceKey1 = 0;
            licelceKey2 = 0;
            licelceKey3 = 0;
            licelceKey4 = 0;
            userName = "";

            // A registry key that exists but fails IsLicence has already overwritten trialDate and
            // the keys; the file values below replace them.
            if (LoadLicenceFromRegistory() == true)
            {
                RegstMode = 1;
                return;
            }
            else
            {
                // Undoes the XOR that SaveLicence applies to trialDate.
                trialDate = (uint)(XmlHelper.LoadInt(root, "log_params0", 0) ^ 0x53A0CC64);
                // Read back unchanged, although SaveLicence writes them XORed.
                dummy1 = (uint)(XmlHelper.LoadInt(root, "log_params3", 0));
                dummy2 = (uint)(XmlHelper.LoadInt(root, "log_params5", 0));

                uint _licelceKey1 = (uint)(XmlHelper.LoadInt(root, "log_params1", 0) ^ 0x2A55AA55);
                uint _licelceKey2 = (uint)(XmlHelper.LoadInt(root, "log_params2", 0) ^ 0x55AA55AA);
                uint _licelceKey3 = (uint)(XmlHelper.LoadInt(root, "log_params4", 0) ^ 0x55AA55AA);
                uint _licelceKey4 = (uint)(XmlHelper.LoadInt(root, "log_params6", 0) ^ 0x2A55AA55);

                userName = XmlHelper.LoadText(root, "username", "");

                /** エンタープライズ版の場合 **/
                licelceKey1 = _licelceKey1;
                licelceKey2 = _licelceKey2;
                licelceKey3 = _licelceKey3;
                licelceKey4 = _licelceKey4;
                if (IsLicence() == true)
                {
                    RegstMode = 2;
                    return;
                }

                /** 教育機関の場合（CPUのユニークIDで認証） **/
                uint cpuId = (uint)GetCpuID();

                licelceKey1 = _licelceKey1 ^ cpuId;
                licelceKey2 = _licelceKey2 ^ cpuId;
                licelceKey3 = _licelceKey3 ^ cpuId;
                licelceKey4 = _licelceKey4 ^ cpuId;
                if (IsLicence() == true)
                {
                    RegstMode = 2;
                    return;
                }

                /** 教育機関の場合（PC名より生成した文字列で認証） **/
                uint[] identCode = GetIdentCode();

                licelceKey1 = _licelceKey1 ^ identCode[0];
                licelceKey2 = _licelceKey2 ^ identCode[1];
                licelceKey3 = _licelceKey3 ^ identCode[2];
                licelceKey4 = _licelceKey4 ^ identCode[3];
                if (IsLicence() == true)
                {
                    RegstMode = 2;
                    return;
                }
            }
        }

        /// <summary>
        /// trialDate is always written. The other values are written only when the keys did not
        /// come from the registry. The keys are XORed with the machine-name words before masking,
        /// so on a machine with the same name the third attempt in LoadLicence reproduces them.
        /// </summary>
        private void SaveLicence(XmlDocument doc, XmlNode root)
        {
            XmlHelper.SaveInt(doc, root, "log_params0", (int)(trialDate ^ 0x53A0CC64));

            if( RegstMode != 1 )
            {
                XmlHelper.SaveInt(doc, root, "log_params3", (int)(dummy1 ^ 0x2A55AA55));
                XmlHelper.SaveInt(doc, root, "log_params5", (int)(dummy2 ^ 0x55AA55AA));

                // A file carried to a machine with another name yields different words, and that
                // unmasking will not restore these keys there.
                uint[] identCode = GetIdentCode();
                uint _licelceKey1 = licelceKey1 ^ identCode[0];
                uint _licelceKey2 = licelceKey2 ^ identCode[1];
                uint _licelceKey3 = licelceKey3 ^ identCode[2];
                uint _licelceKey4 = licelceKey4 ^ identCode[3];

                XmlHelper.SaveInt(doc, root, "log_params1", (int)(_licelceKey1 ^ 0x2A55AA55));
                XmlHelper.SaveInt(doc, root, "log_params2", (int)(_licelceKey2 ^ 0x55AA55AA));
                XmlHelper.SaveInt(doc, root, "log_params4", (int)(_licelceKey3 ^ 0x55AA55AA));
                XmlHelper.SaveInt(doc, root, "log_params6", (int)(_licelceKey4 ^ 0x2A55AA55));

                XmlHelper.SaveText(doc, root, "username", userName);

                // These two elements are written here but not read by LoadLicence.
                XmlHelper.SaveInt(doc, root, "useparam0", (int)(dummy1 ^ 0x2A55AA55));
                XmlHelper.SaveInt(doc, root, "useparam1", (int)(dummy2 ^ 0x55AA55AA));

            }
        }

        /// <summary>
        /// 設定ファイルが存在しているか？
        /// </summary>
        public bool IsExistConfig()
        {
            if (System.IO.File.Exists(settingFileName) == true)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// テスト番用の時間で動作中か？
        /// </summary>
        public bool IsTrial()
        {
            // Splits trialDate into year, month and day and returns true from the start day
            // through the 14th day after it. A trialDate of 0 yields month 0, so the DateTime
            // constructor throws and the result is false.
            bool ret = false;

            try
            {
                int year = (int)(trialDate / 10000);
                int ymd = (int)(trialDate - (year * 10000));
                int month = ymd / 100;
                int day = ymd - (month * 100);

                DateTime trialData = new DateTime(year, month, day);

                // Days counts whole days only and the start is at midnight, so the start day
                // itself gives 0; a start date in the future gives a negative count and false.
                TimeSpan span = DateTime.Now - trialData;
                if (0 <= span.Days && span.Days <= 14)
                {
                    ret = true;
                }
            }
            catch (System.Exception )
            {
                ret = false;
            }
            return ret;
        }

        public void SetTrial()
        {
            DateTime now = DateTime.Now;

            // Same decimal layout IsTrial decodes.
            trialDate = (uint)((now.Year * 10000) + (now.Month * 100) + now.Day);
            dummy1 = 0x738ACB9D;
            dummy2 = 0xCC3BDEE3;
        }

        /// <summary>
        /// test function for use param
        /// </summary>
        /// <returns></returns>
        public bool IsLicence()
        {
            // True only when all four words equal the fixed values, whichever source filled them.
            if ( licelceKey1 == 0x090E1D63 
                && licelceKey2 == 0x15FDFA9E 
                && licelceKey3 == 0x563AC1FF
                && licelceKey4 == 0x43C7DB3F )
            {
                return true;
            }
            return false;
        }

        public bool SetLicence(string key)
        {
            bool ret = false;

            try
            {
                // Requires exactly 16 bytes; on a length mismatch the existing keys are left
                // unchanged.
                byte[] ascKey = System.Text.Encoding.ASCII.GetBytes(key);
                if ( ascKey.Length != 16 )
                {
                    return false;
                }

                 // Each group of four bytes forms a big-endian word, and + acts as OR because the
                 // shifted bytes never overlap. Each word is then XORed with its own constant.
                 licelceKey1 =  (((uint)ascKey[0]) << 24) + (((uint)ascKey[1]) << 16) + (((uint)ascKey[2]) << 8) + ascKey[3];
                 licelceKey1 ^= 0x5A5A5A5A;

                licelceKey2 = (((uint)ascKey[4]) << 24) + (((uint)ascKey[5]) << 16) + (((uint)ascKey[6]) << 8) + ascKey[7];
                licelceKey2 ^= 0x5DCAACB3;

                licelceKey3 = (((uint)ascKey[8]) << 24) + (((uint)ascKey[9]) << 16) + (((uint)ascKey[10]) << 8) + ascKey[11];
                licelceKey3 ^= 0x636E98D2;

                licelceKey4 = (((uint)ascKey[12]) << 24) + (((uint)ascKey[13]) << 16) + (((uint)ascKey[14]) << 8) + ascKey[15];
                licelceKey4 ^= 0x7BF5996D;

                // The keys stay overwritten even when this check fails, so a wrong entry discards
                // previously valid keys in memory.
                ret = IsLicence();
            }
            catch (System.Exception )
            {
            }

            return ret;
        }

        public void SetUserName(string lang)
        {
            userName = lang;
        }

        public string GetUserName()
        {
            return userName;
        }

        /// <summary>
        /// 情報のレジストリへの保存
        /// </summary>
        public bool SaveLicenceToRegistory()
        {
            // ①レジストリを開き、レジストリキーを取得する(なければ作成する)
            RegistryKey key = Registry.CurrentUser.CreateSubKey(RegKey);
            // CreateSubKey creates the key under the current user when it does not exist.
            if (key == null)
            {
                return false;
            }

            bool ret = false;

            try
            {
                // 試用期間情報
                key.SetValue("0", trialDate ^ 0x53A0CC64, RegistryValueKind.DWord);
                key.SetValue("1", licelceKey1, RegistryValueKind.DWord);
                key.SetValue("2", licelceKey2, RegistryValueKind.DWord);
                key.SetValue("3", licelceKey3, RegistryValueKind.DWord);
                key.SetValue("4", licelceKey4, RegistryValueKind.DWord);
                key.SetValue("V", regVersion, RegistryValueKind.DWord);

                key.SetValue("username", userName);
                // With RegstMode 1, later SaveFile calls stop writing key values into the XML.
                RegstMode = 1;
                ret = true;
            }
            catch (System.Exception )
            {
            }

            key.Close();

            return ret;

        }

        /// <summary>
        /// 情報のレジストリからのロード
        /// </summary>
        public bool LoadLicenceFromRegistory()
        {
            // ①レジストリを開き、レジストリキーを取得する
            RegistryKey key = Registry.CurrentUser.OpenSubKey(RegKey);
            if (key == null)
            {
                return false;
            }

            bool ret = false;

            try
            {
                // DWORD values come back as int and are cast to uint; missing values default to 0.
                trialDate = (uint)((int)key.GetValue("0", 0) ^ 0x53A0CC64);
                licelceKey1 = (uint)((int)key.GetValue("1", 0));
                licelceKey2 = (uint)((int)key.GetValue("2", 0));
                licelceKey3 = (uint)((int)key.GetValue("3", 0));
                licelceKey4 = (uint)((int)key.GetValue("4", 0));
                regVersion = (uint)((int)key.GetValue("V", 0));

                userName = (string)key.GetValue("username", "");

                // Succeeds only if the stored keys pass IsLicence; the fields are overwritten
                // either way.
                if (IsLicence() == true)
                {
                    ret = true;
                }
            }
            catch (Exception e)
            {
                // The exception is only printed, and ret stays false.
                Console.WriteLine(e);
            }

            key.Close();

            return ret;
        }

    }

    /// <summary>
    /// Carries one device's parameters; Device tells which of Serial or Network is set.
    /// </summary>
    public class CommParam
    {
        public enum DeviceType
        {
            SerialPort,
            NetworkPort
        };

        public DeviceType Device { get; set; }

        public ComPortParam Serial { get; set; }
        public NetworkParam Network { get; set; }

    }

    /// <summary>
    /// Parity and stop bits are kept as plain integers as read from the XML.
    /// </summary>
    public class ComPortParam
    {
        public string PortName { get; set; }

        public int Baudrate { get; set; }
        public int DataBits { get; set; }
        public int Parity { get; set; }
        public int StopBits { get; set; }

        public ComPortParam()
        {
            PortName = "";
            Baudrate = 0;
            DataBits = 0;
            Parity = 0;
            StopBits = 0;
        }

        /// <summary>
        /// Copies all five values into this instance; GetCommDeviceParam uses it so callers receive
        /// a separate object.
        /// </summary>
        public void Copy(ComPortParam src)
        {
            PortName = src.PortName;
            Baudrate = src.Baudrate;
            DataBits = src.DataBits;
            Parity = src.Parity;
            StopBits = src.StopBits;
        }
    }
    public class NetworkParam
    {
        public string Title { get; set; }
        /// <summary>
        /// 存在するプロトコル
        /// </summary>
        public Int32 Protocol { get; set; }
        /// <summary>
        /// ポート/自身のIPアドレス
        /// </summary>
        public string MyIpAdr { get; set; }
        /// <summary>
        /// ポート/自身のポート番号
        /// </summary>
        public Int32 MyPort { get; set; }

        /// <summary>
        /// 対象のIPアドレス
        /// </summary>
        public string YouIpAdr { get; set; }
        /// <summary>
        /// 対象のポート番号
        /// </summary>
        public Int32 YouPort { get; set; }

        /// <summary>
        /// Empty and zero defaults; LoadNetworkSetting replaces each value it finds.
        /// </summary>
        public NetworkParam()
        {
            Title  = "";
            Protocol = 0;
            MyIpAdr = "";
            MyPort = 0;
            YouIpAdr = "";
            YouPort = 0;
        }

        /// <summary>
        /// Copies all six values into this instance, in the same way as ComPortParam.Copy.
        /// </summary>
        public void Copy(NetworkParam src)
        {
            Title = src.Title;
            Protocol = src.Protocol;
            MyIpAdr = src.MyIpAdr;
            MyPort = src.MyPort;
            YouIpAdr = src.YouIpAdr;
            YouPort = src.YouPort;
        }
    }

    /// <summary>
    /// Name is the display text, and Code is the number GetCodePage, GetCodePageIndex and
    /// GetCodePageName match on.
    /// </summary>
    public class CodePageParam
    {
        public string Name { get; set; }
        public int Code { get; set; }

        public CodePageParam()
        {
            Name = "";
            Code = 0;
        }

        public void Copy(CodePageParam src)
        {
            Name = src.Name;
            Code = src.Code;
        }
    }
    
 }
