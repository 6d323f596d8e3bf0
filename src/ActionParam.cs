/*
 * Holds one field of a scenario command: how its bytes are produced for sending, and how a
 * received token is matched against it. The scenario's conversion step fills Bytes from Text
 * before use. Date-time fields are instead rebuilt from the current time on every send. The Set
 * methods map stored integers back onto the enums, and the Get...Text methods supply resource
 * strings for display.
 */
using System;
using System.Windows.Forms;
using System.Text;
using PseudoTerm.Properties;

namespace PseudoTerm {
    public class ActionParam {
        public DataType Type { // 送信データ種類
            get; set;
        }
        public Comparison Compare { // 照合方法種別
            get; set;
        }
        public bool CaseSens { // 大文字小文字の区別
            get; set;
        }
        /// <summary>
        /// -1 means variable length: the whole text when sending, or up to a separator or
        /// terminator when receiving. 0 means send nothing, and a positive value means a fixed
        /// width.
        /// </summary>
        public int Length { // データ長さ
            get; set;
        }
        public string Text { // データ文字列
            get; set;
        }
        /// <summary>
        /// Filled by the scenario's conversion step and returned as is for every type except
        /// DateTime. For case-insensitive wait steps, A-Z in it are lowered.
        /// </summary>
        public byte[] Bytes;   // データ文字列パース取得結果

        // データ種別を定義
        public enum DataType {
            DataCommand = 0,
            DataString = 1,
            DateTime = 2,
            StartEnd = 3,
        }

        // 照合方法を定義
        public enum Comparison {
            NotCompare = 0,
            AllMatch = 1,       // 全文一致
            PreMatch = 2,       // 前方一致
            AfterMatch = 3      // 後半一致
        }

        public ActionParam() {
            Type = DataType.DataString;
            Compare = Comparison.NotCompare;
            CaseSens = false;
            Length = -1;
            Text = "";
        }
        /// <summary>
        /// Copies the five properties only. Bytes is not carried over, so the copy needs a fresh
        /// conversion before its data is sent or compared.
        /// </summary>
        public void Copy(ActionParam src) {
            this.Type = src.Type;
            this.Compare = src.Compare;
            this.CaseSens = src.CaseSens;
            this.Length = src.Length;
            this.Text = src.Text;
        }

        public string GetDataTypeText() {
            switch (Type) {
            case DataType.DataCommand:    return Resources.IDS_ACMD_DTYPE1;
            case DataType.DataString:     return Resources.IDS_ACMD_DTYPE2;
            case DataType.DateTime:       return Resources.IDS_ACMD_DTYPE3;
            case DataType.StartEnd:       return Resources.IDS_ACMD_DTYPE4;
            default:
                return "";
            }
        }

        /// <summary>
        /// Integer values outside the enum fall back to DataString.
        /// </summary>
        public void SetDataType(int type) {
            switch (type) {
            case (int)DataType.DataCommand:    Type = DataType.DataCommand; break;
            case (int)DataType.DataString:     Type = DataType.DataString; break;
            case (int)DataType.DateTime:       Type = DataType.DateTime; break;
            case (int)DataType.StartEnd:       Type = DataType.StartEnd; break;
            default:                           Type = DataType.DataString; break;
            }
        }

        public string GetComparisonText() {
            switch (Compare) {
            case Comparison.NotCompare:     return Resources.IDS_ACMD_COMP1;
            case Comparison.AllMatch:       return Resources.IDS_ACMD_COMP2;
            case Comparison.PreMatch:       return Resources.IDS_ACMD_COMP3;
            case Comparison.AfterMatch:     return Resources.IDS_ACMD_COMP4;
            default:
                return "";
            }
        }

        /// <summary>
        /// Unknown values fall back to NotCompare, which makes the parameter skip matching.
        /// </summary>
        public void SetComparison(int comp) {
            switch (comp) {
            case (int)Comparison.NotCompare:     Compare = Comparison.NotCompare; break;
            case (int)Comparison.AllMatch:       Compare = Comparison.AllMatch; break;
            case (int)Comparison.PreMatch:       Compare = Comparison.PreMatch; break;
            case (int)Comparison.AfterMatch:     Compare = Comparison.AfterMatch; break;
            default:                             Compare = Comparison.NotCompare; break;
            }
        }

        public byte[] GetSendData(int enc) {
            // A zero length suppresses this field's data, whatever its type.
            if (Length == 0) {
                return null;
            }

            if (Type == DataType.DateTime) {
                try {
                    // Text serves as the DateTime format string here. An invalid format or code
                    // page throws into the catch, which returns null so nothing is sent for the
                    // field.
                    string time = DateTime.Now.ToString(Text);
                    byte[] buf = Encoding.GetEncoding(enc).GetBytes(time);
                    if (Length < 0) {
                        return buf;
                    }
                    else {
                        // Fixed width: the output is cut or zero-padded to exactly Length bytes.
                        // For example, Length 4 with "12:34:56" gives "12:3", while Length 10
                        // gives those 8 bytes plus two zero bytes.
                        byte[] temp = new byte[Length];
                        Array.Clear(temp, 0, Length);
                        for (int i = 0; i < buf.Length; i++) {
                            if (i >= Length) {
                                break;
                            }
                            temp[i] = buf[i];
                        }
                        return temp;
                    }
                } catch (Exception) {
                    return null;
                }
            }
            // Other types return the bytes prepared in advance, which are null when Text was
            // empty.
            return Bytes;
        }

    }
}
