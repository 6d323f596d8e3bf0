/*
 * Represents one scenario step that sends bytes, waits for a matching reply, pauses or echoes, and
 * has a timeout. ConvertData must run first: it encodes the plain text, both separators and each
 * parameter's text into cached byte arrays. GetSendData joins those arrays with separators for
 * output, and ReceiveCompare uses them to split and match a received message. Text may carry
 * backslash escapes that become control characters or raw bytes. Expected bytes for
 * case-insensitive wait steps are lowered in the same way as the received tokens, so matching
 * reduces to comparing bytes.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;
using PseudoTerm.Properties;

namespace PseudoTerm {
    public class ScenarioAction {
        public ActionType ActType { // アクション種類
            get; set;
        }
        public DataType DatType { // 送信データ種類
            get; set;
        }
        public string Separator1 { // パラメータ区切り文字
            get; set;
        }
        public string Separator2 { // パラメータ区切り文字
            get; set;
        }
        public string PlainText { // 送信データテキスト
            get; set;
        }
        /// <summary>
        /// Given in seconds; IsTimeout multiplies it by 1000 to compare with millisecond ticks.
        /// </summary>
        public int TimerCnt { // タイムアウト時間
            get; set;
        }
        /// <summary>
        /// The order of the fields decides both how the sent message is assembled and the order in
        /// which received tokens are read.
        /// </summary>
        public List<ActionParam> ActParam = new List<ActionParam>(); // 送信データ

        /// <summary>
        /// Encoded forms filled by ConvertData. They stay null until it runs, and also when their
        /// source text is empty.
        /// </summary>
        private byte[] Separator1Bytes;
        private byte[] Separator2Bytes;
        private byte[] PlainTextBytes;
        /// <summary>
        /// Tick count when the timer started; 0 also means "not started".
        /// </summary>
        private int startTime;
        /// <summary>
        /// Code page used for encoding, 20127 until ConvertData replaces it. Date-time fields are
        /// also formatted with it at send time.
        /// </summary>
        public int EncCode { get; set; }

        // 定義されているアクション種類
        public enum ActionType {
            SendMessage,
            WaitMessage,
            Pause,
            Echo,
            Nothing,
        }

        // 送信データ種類
        public enum DataType {
            PlainText,
            CmdParam,
        }

        public ScenarioAction() {
            Clear();
        }

        // オブジェクトを初期化する
        public void Clear() {
            ActType = ActionType.SendMessage;
            DatType = DataType.PlainText;
            Separator1 = "";
            Separator2 = "";
            PlainText = "";
            TimerCnt = 0;
            startTime = 0;
            EncCode = 20127;
            ActParam.Clear();
        }
        /// <summary>
        /// Copies the settings and deep-copies each parameter, but not EncCode, the timer or the
        /// cached byte arrays. ConvertData must therefore run on the copy before use.
        /// </summary>
        public void Copy(ScenarioAction src) {
            this.ActType = src.ActType;
            this.DatType = src.DatType;
            this.Separator1 = src.Separator1;
            this.Separator2 = src.Separator2;
            this.PlainText = src.PlainText;
            this.TimerCnt = src.TimerCnt;
            this.ActParam.Clear();
            foreach (ActionParam p1 in src.ActParam) {
                ActionParam p2 = new ActionParam();
                p2.Copy(p1);
                this.ActParam.Add(p2);
            }
        }

        public string GetActionTypeText() {
            switch (ActType) {
            case ActionType.SendMessage:    return Resources.IDS_ACT_TYPE1;
            case ActionType.WaitMessage:    return Resources.IDS_ACT_TYPE2;
            case ActionType.Pause:          return Resources.IDS_ACT_TYPE3;
            case ActionType.Echo:           return Resources.IDS_ACT_TYPE4;
            default:
                return "";
            }
        }

        /// <summary>
        /// Any value outside the four selectable types becomes Nothing, for which GetActionTypeText
        /// returns an empty string.
        /// </summary>
        public void SetActionType(int type) {
            switch (type) {
            case (int)ActionType.SendMessage:    ActType = ActionType.SendMessage; break;
            case (int)ActionType.WaitMessage:    ActType = ActionType.WaitMessage; break;
            case (int)ActionType.Pause:          ActType = ActionType.Pause; break;
            case (int)ActionType.Echo:           ActType = ActionType.Echo; break;
            default:                             ActType = ActionType.Nothing; break;
            }
        }

        public void SetDataType(int type) {
            switch (type) {
            case (int)DataType.PlainText:    DatType = DataType.PlainText; break;
            case (int)DataType.CmdParam:     DatType = DataType.CmdParam; break;
            default:                         DatType = DataType.PlainText; break;
            }
        }

        public void ConvertData(int enc) {
            // 現在有効な文字コード
            EncCode = enc;

            // プレーンテキストのバイト列変換
            if (DatType == DataType.PlainText) {
                // Plain text steps need only this array; the separator and parameter bytes keep
                // whatever they held before.
                PlainTextBytes = TextToBytes(PlainText, enc);
                return;
            }

            // セパレータのバイト列変換
            Separator1Bytes = TextToBytes(Separator1, enc);
            Separator2Bytes = TextToBytes(Separator2, enc);

            // コマンドパラメータのバイト列変換
            foreach (ActionParam param in ActParam) {
                // Date-time fields are formatted at send time by ActionParam.GetSendData, so they
                // get no cached bytes.
                if (param.Type == ActionParam.DataType.DateTime) {
                    continue;
                }
                else if (!param.CaseSens && ActType == ActionType.WaitMessage) {
                    // Only wait steps lower their expected bytes, because GetToken lowers the
                    // received token the same way when CaseSens is false. If Text is null here,
                    // Bytes keeps its earlier value.
                    if (param.Text != null) {
                        // 受信データと同じく A-Z のバイトだけ小文字にする
                        param.Bytes = TextToBytes(param.Text, enc);
                        for (int i = 0; param.Bytes != null && i < param.Bytes.Length; i++) {
                            param.Bytes[i] = LowerAZ(param.Bytes[i]);
                        }
                    }
                    continue;
                }
                param.Bytes = TextToBytes(param.Text, enc);
            }
        }

        public byte[] GetSendData() {
            if (DatType == DataType.PlainText) {
                return PlainTextBytes;
            }

            // -1 marks the first field, before which no separator is written.
            int prevType = -1;
            int idx = 0;
            byte[] buf = new byte[1024];
            foreach (ActionParam param in ActParam) {
                // データ種類を元に区切り文字を挿入する
                if (prevType != -1) {
                    // After a command field comes Separator1, unless the next field is StartEnd.
                    // After a string or date-time field comes Separator2, but only if the next
                    // field is also string or date-time. Nothing follows a StartEnd field. For the
                    // types command, string, date-time, StartEnd, the result is cmd, sep1, str,
                    // sep2, time, end.
                    if (prevType == (int)ActionParam.DataType.DataCommand && param.Type != ActionParam.DataType.StartEnd) {
                        AppendBytes(ref buf, ref idx, Separator1Bytes);
                    }
                    else if (prevType == (int)ActionParam.DataType.DataString || prevType == (int)ActionParam.DataType.DateTime) {
                        if (param.Type == ActionParam.DataType.DataString || param.Type == ActionParam.DataType.DateTime) {
                            AppendBytes(ref buf, ref idx, Separator2Bytes);
                        }
                    }
                }
                // The separator is already written even when this field's data is null, so a
                // zero-length field still gets its separator.
                AppendBytes(ref buf, ref idx, param.GetSendData(EncCode));
                prevType = (int)param.Type;
            }
            // Trim the working buffer to the bytes actually written; an empty list yields an empty
            // array.
            if (buf.Length != idx) {
                Array.Resize(ref buf, idx);
            }
            return buf;
        }

        /// <summary>
        /// Appends data at idx and advances idx. When space runs out, the array grows to the needed
        /// size plus 128, so idx 1000 plus 50 bytes in a 1024 array grows it to 1178. Null data is
        /// ignored.
        /// </summary>
        private void AppendBytes(ref byte[] array, ref int idx, byte[] data) {
            if (data == null) {
                return;
            }
            if (idx + data.Length > array.Length) {
                int resizeTo = idx + data.Length + 128;
                Array.Resize(ref array, resizeTo);
            }
            for (int i = 0; i < data.Length; i++) {
                array[idx++] = data[i];
            }
        }
        private void AppendBytes(ref byte[] array, ref int idx, string str, int enc) {
            AppendBytes(ref array, ref idx, Encoding.GetEncoding(enc).GetBytes(str));
        }

        // シナリオアクション送信後受信データの判定
        // 各コマンドパラメータと受信データと比較する
        public bool ReceiveCompare(byte[] rcvmsg, int end1, int end2) {
            // The whole message must equal the encoded text byte for byte, with no case folding.
            if (DatType == DataType.PlainText) {
                return CompareBytes(PlainTextBytes, rcvmsg, ActionParam.Comparison.AllMatch);
            }

            int pos = 0;
            // Each parameter consumes the next token in order even when it is not compared, so
            // skipped fields still advance the read position.
            foreach (ActionParam param in ActParam) {
                byte[] rcv;
                // Command fields end at Separator1; every other field type ends at Separator2.
                if (param.Type == ActionParam.DataType.DataCommand) {
                    rcv = GetToken(rcvmsg, ref pos, param.Length, Separator1Bytes, end1, end2, param.CaseSens);
                }
                else {
                    rcv = GetToken(rcvmsg, ref pos, param.Length, Separator2Bytes, end1, end2, param.CaseSens);
                }

                // A NotCompare parameter only moves past its token; the first failed comparison
                // returns false.
                if (param.Compare == ActionParam.Comparison.NotCompare) {
                    // 比較しない場合は何もしない
                }
                else if (CompareBytes(param.Bytes, rcv, param.Compare) != true) {
                    return false;
                }
            }
            return true;
        }

        // バイト列から指定されたサイズのデータを取り出す、セパレータがあったら終了
        private byte[] GetToken(byte[] buf, ref int pos, int limit, byte[] sep, int end1, int end2, bool caseSens) {
            // Returns the token starting at pos and moves pos past it. With a negative limit, it
            // scans to the first terminator byte (end1 or end2, each ignored when negative) or to
            // a separator. A terminator is left at pos, while a separator is skipped. Example:
            // "SET,abc\r" with sep "," and end1 '\r' gives "SET" with pos 4, then "abc" with pos
            // 7.
            int start = pos;
            int length = limit;

            if (limit < 0) {
                length = buf.Length - pos;
                for (int i = pos; i < buf.Length; i++) {
                    // データ終端文字
                    if ((end1 >= 0 && buf[i] == (byte)end1) || (end2 >= 0 && buf[i] == (byte)end2)) {
                        length = i - pos;
                        pos += length;
                        break;
                    }

                    // セパレータ
                    if (sep != null) {
                        // A separator that would run past the buffer end cannot match, so the scan
                        // stops and the token takes the rest of the buffer.
                        if (i + sep.Length > buf.Length) {
                            break;
                        }
                        int j = 0;
                        for (; j < sep.Length; j++) {
                            if (buf[i + j] != sep[j])
                                break;
                        }
                        if (j >= sep.Length) {
                            length = i - pos;
                            pos += length + sep.Length;
                            break;
                        }
                    }
                }
                // 終端文字もセパレータもなければ残り全部
                if (pos == start) {
                    // Reached when nothing was found, and also when a terminator sits right at
                    // pos, where length is 0 and pos stays put.
                    pos += length;
                }
            }
            else {
                // A fixed length advances pos even past the buffer end; a later variable-length
                // read then gets a negative length and returns null.
                pos += limit;
            }

            // Empty tokens come back as null, which CompareBytes matches only against a null
            // expected value.
            if (length <= 0) {
                return null;
            }

            // 該当するデータを抽出する
            byte[] data = new byte[length];
            Array.Clear(data, 0, length);
            for (int i = 0; i < length; i++) {
                // When a fixed-length token runs past the buffer end, the missing positions stay
                // zero.
                if (start+i >= buf.Length) {
                    break;
                }
                byte b = buf[start + i];

                // 大文字小文字を同一に扱う時は、小文字に変換する(26文字だけだけど...)
                if (caseSens == false) {
                    data[i] = LowerAZ(b);
                }
                else {
                    data[i] = b;
                }
            }
            return data;
        }

        // バイト列比較 (データ内容、比較方法)
        private bool CompareBytes(byte[] data1, byte[] data2, ActionParam.Comparison comp) {
            if (comp == ActionParam.Comparison.NotCompare) {
                return true;
            }
            // Both null counts as a match; one null counts as a mismatch.
            if (data1 == null || data2 == null) {
                if (data1 == null && data2 == null) {
                    return true;
                }
                else {
                    return false;
                }
            }

            int i = 0;
            switch (comp) {
            case ActionParam.Comparison.AfterMatch:
                // The expected bytes must be a suffix of the received ones. For example, "ok"
                // against "isok" is compared from index 2.
                i = data2.Length - data1.Length;
                if (i < 0)
                    return false;
                for (int j = 0; j < data1.Length; j++) {
                    if (data1[j] != data2[i]) {
                        return false;
                    }
                    i++;
                }
                break;
            default:
                // AllMatch needs the same length and the same bytes. PreMatch also passes when the
                // expected bytes match the start of a longer token, e.g. "ab" against "abc". A
                // token shorter than the expected bytes fails both after the loop.
                while (i < data2.Length) {
                    if (i >= data1.Length) {
                        if (comp == ActionParam.Comparison.PreMatch) {
                            return true;
                        }
                        return false;
                    }
                    if (data1[i] != data2[i]) {
                        return false;
                    }
                    i++;
                }
                if (i < data1.Length) {
                    return false;
                }
                break;
            }
            return true;
        }

        // テキスト文字列をコード分類に合わせてバイト列に変換
        private byte[] TextToBytes(string text, int enc) {
            // NULL文字列の時は、NULLを返す
            if (string.IsNullOrEmpty(text)) {
                // Empty text gives null, not an empty array.
                return null;
            }

            int idx = 0;
            byte[] buf = new byte[128];     // バッファ
            int pos = 0;
            while (pos < text.Length) {
                // バックスラッシュコードを捜索
                int bsPos = text.IndexOf('\\', pos, text.Length - pos);
                if (bsPos < 0) {
                    bsPos = text.Length;
                }

                // バックスラッシュ文字以外のデータを追加 (変換は順に行う)
                if (bsPos > pos) {
                    AppendBytes(ref buf, ref idx, text.Substring(pos, bsPos - pos), enc);
                    pos = bsPos;
                }

                // バックスラッシュ文字が見つからなかったら終了
                if (pos >= text.Length - 1) {
                    break;
                }

                // \x00 形式のバイナリデータ部分の特殊文字を置き換え
                if (text[pos + 1] == 'x') {
                    byte hex1 = 0;
                    if (text.Length <= (pos + 2) || !ConvertHex(text[pos + 2], out hex1)) {
                        // \x が \x のままだったら、キャンセルして\だけ送る
                        AppendBytes(ref buf, ref idx, "\\", enc);
                        pos++;
                    } else {
                        byte hex2 = 0;
                        if (text.Length <= (pos + 3) || !ConvertHex(text[pos + 3], out hex2)) {
                            // \x00 が \x00 のままだったら、キャンセルして \x00文字だけ送る
                            pos += 3;
                        } else {
                            hex1 = (byte)((hex1 << 4) + hex2);
                            pos += 4;
                        }
                        AppendBytes(ref buf, ref idx, new byte[] { hex1 });
                    }
                    continue;
                }

                // \n \t \r \\ 形式のバイナリデータ部分の特殊文字を置き換え
                char esc = '\0';
                switch (text[pos + 1]) {
                case 'n':   esc = '\n'; break;
                case 'r':   esc = '\r'; break;
                case 't':   esc = '\t'; break;
                case '\\':  esc = '\\'; break;
                default:    break;
                }

                // Unknown escapes drop only the backslash, so "\q" yields "q".
                if (esc != 0) {
                    AppendBytes(ref buf, ref idx, new string(new char[] { esc }), enc);
                    pos += 2;
                }
                else {
                    pos++;
                }
            }

            // Text made only of dropped backslashes yields an empty array here, not null.
            Array.Resize(ref buf, idx);
            return buf;
        }

        // A-Z のバイトだけ小文字にする (受信データと期待データで同じ規則)
        private static byte LowerAZ(byte b) {
            // Only byte values A-Z change. The same rule is applied to both expected and received
            // data, so each side is folded in the same way.
            if ('A' <= b && b <= 'Z') {
                return (byte)((b - 'A') + 'a');
            }
            return b;
        }

        // 0123456789ABCDEFを数値に変換
        private bool ConvertHex(char c, out byte hex) {
            // Accepts hex digits in either case; any other character returns false with hex set to
            // 0.
            if ('0' <= c && c <= '9') {
                hex = (byte)(c - '0');
                return true;
            }
            else if ('A' <= c && c <= 'F') {
                hex = (byte)((c - 'A') + 0x0A);
                return true;
            }
            else if ('a' <= c && c <= 'f') {
                hex = (byte)((c - 'a') + 0x0A);
                return true;
            }
            hex = 0;
            return false;
        }

        // 待ち時間の管理
        public void StartTimer() {
            startTime = Environment.TickCount;
        }
        public void ResetTimer() {
            startTime = 0;
        }
        public bool IsTimerStart() {
            if (startTime == 0) {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Returns false while the timer is not started. Otherwise it returns true once
        /// TimerCnt*1000 milliseconds have passed: TimerCnt 5 times out after 5000 ms, and TimerCnt
        /// 0 times out on the first check.
        /// </summary>
        public bool IsTimeout() {
            if (startTime == 0) {
                return false;
            }
            if (Environment.TickCount - startTime >= TimerCnt*1000) {
                return true;
            }
            return false;
        }
    }
}
