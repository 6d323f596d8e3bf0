/*
 * Holds a scenario as an ordered list of actions plus a cursor, and reads and writes that list as
 * XML. A runner walks it with GetAction(-1), NextAction and IsEnd, and ResetAction returns to the
 * start; the cursor runs from 0 to Count, where Count means the end. LoadFile replaces the list
 * and resets the cursor, SaveFile writes every action and parameter field, and both fall back on
 * FileName when given an empty name and record the name only on success. A separator of one space
 * is written as "sp" and read back as a space.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace PseudoTerm
{
    // シナリオファイル
    internal class ScenarioFile
    {
        // プロパティ
        public string FileName { get; set; }    // 読み込み中のファイル名
        public string Title { get; set; }       // シナリオのタイトル

        // ローカル変数
        public List<ScenarioAction> ActionList = new List<ScenarioAction>();
        /// <summary>
        /// Cursor index into ActionList; a value equal to Count means the scenario has finished.
        /// </summary>
        private int activeAction = 0;

        /// <summary>
        /// 初期化
        /// </summary>
        public ScenarioFile()
        {
        }


        /// <summary>
        /// アクションの取得(上書き注意)
        /// </summary>
        /// <param name="idx">-1:現在の位置、それ以外：指定位置</param>
        /// <returns>アクションクラスのハンドル</returns>
        public ScenarioAction GetAction(int idx)
        {
            // Any negative idx returns the action at the cursor, any other the entry at idx; the
            // result is the list's own object, not a copy, so changes to it change the scenario.
            // Out of range gives null, e.g. with 3 actions, idx 3 or a cursor at 3.
            if (idx < 0)
            {
                if(activeAction < ActionList.Count)
                {
                     return ActionList[activeAction];
                }
            }
            else if (idx < ActionList.Count)
            {
                return ActionList[idx];
            }
            return null;
        }

        /// <summary>
        /// アクション位置の進展
        /// </summary>
        public void NextAction()
        {
            // Stops at Count, so repeated calls at the end keep IsEnd true and GetAction(-1) null.
            if (activeAction < ActionList.Count)
            {
                activeAction++;
            }
        }

        /// <summary>
        /// アクション位置を頭に戻す
        /// </summary>
        public void ResetAction()
        {
            activeAction = 0;
        }

        /// <summary>
        /// シナリオの終端かチェックする
        /// </summary>
        /// <returns>true:終端、false:未終端</returns>
        public bool IsEnd()
        {
            // An empty list is at its end right away.
            if (activeAction < ActionList.Count) return false;
            return true;
        }

        /// <summary>
        /// ファイル読み込み
        /// </summary>
        /// <param name="filename">読み込むファイル名、空だったら古いファイル名を使用して読み込む</param>
        /// <returns>true:成功、false:失敗</returns>
        public bool LoadFile(string filename)
        {
            // ファイル名がなければ既存のファイルを使用する
            if (string.IsNullOrEmpty(filename))
            {
                // An empty argument with no earlier file name fails without reading anything.
                if (string.IsNullOrEmpty(FileName)) return false;
                filename = FileName;
            }

            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(filename);
                // The root must be PseudoTerm_Senario, the same name SaveFile writes; otherwise
                // false is returned before the list is touched.
                XmlNode root = doc.SelectSingleNode("PseudoTerm_Senario");

                if (root == null) return false;

                // シナリオのタイトル
                Title = XmlHelper.LoadText(root, "title", "");

                // シナリオステップ (読み直しでは置き換える)
                ActionList.Clear();
                // Clearing happens only after the document parsed and the root was found; an
                // exception later in the loop leaves the list holding the actions read so far,
                // leaves FileName unchanged and returns false.
                ResetAction();
                foreach (XmlNode node in root.SelectNodes("scenario_actions/action"))
                {
                    ScenarioAction info = new ScenarioAction();

                    // Missing elements fall back to the defaults given in each call, e.g. type 0,
                    // timer 0 and empty texts.
                    info.SetActionType(XmlHelper.LoadInt(node, "action_type", 0));
                    info.SetDataType(XmlHelper.LoadInt(node, "data_type", 0));
                    // 解析用文字列
                    info.Separator1 = XmlHelper.LoadText(node, "separator1", "");
                    info.Separator2 = XmlHelper.LoadText(node, "separator2", "");
                    info.PlainText = XmlHelper.LoadText(node, "plain_text", "");
                    info.TimerCnt = XmlHelper.LoadInt(node, "timer", 0);

                    // "sp" in any case becomes a single space, reversing what SaveFile writes.
                    if (!string.IsNullOrEmpty(info.Separator1) && string.Compare(info.Separator1, "sp", true) == 0)
                    {
                        info.Separator1 = " ";
                    }
                    if (!string.IsNullOrEmpty(info.Separator2) && string.Compare(info.Separator2, "sp", true) == 0)
                    {
                        info.Separator2 = " ";
                    }

                    foreach (XmlNode param in node.SelectNodes("action_params/param"))
                    {
                        // 解析文字があればリストに追加する
                        ActionParam tmp = new ActionParam();
                        tmp.SetDataType(XmlHelper.LoadInt(param, "data_type", 0));
                        tmp.SetComparison(XmlHelper.LoadInt(param, "comparison", 0));
                        tmp.CaseSens = XmlHelper.LoadBool(param, "case_sens", false);
                        // A missing data_length gives -1, unlike the other numeric fields, which
                        // default to 0.
                        tmp.Length = XmlHelper.LoadInt(param, "data_length", -1);
                        tmp.Text = XmlHelper.LoadText(param, "data_text", "");
                        info.ActParam.Add(tmp);
                    }
                    ActionList.Add(info);
                }
                // FileName changes only after a complete read, so a failed load keeps the old name
                // for a later LoadFile with an empty argument.
                this.FileName = filename;
                return true;
            }
            catch (System.Exception)
            {
            }
            // Reached after any exception; the error detail is dropped and only false is returned.
            return false;
        }

        /// <summary>
        /// ファイルに書き込み
        /// </summary>
        /// <param name="filename">書き出すファイル名、空だったら古いファイル名を使用して書き出す</param>
        /// <returns>true:成功、false:失敗</returns>
        public bool SaveFile(string filename)
        {
            // ファイル名がなければ既存のファイルを使用する
            if (string.IsNullOrEmpty(filename))
            {
                if (string.IsNullOrEmpty(FileName)) return false;
                filename = FileName;
            }

            try
            {
                // A fresh document is built each time, so the file is rewritten whole from
                // ActionList.
                XmlDocument doc = new XmlDocument();
                XmlElement root = doc.CreateElement("PseudoTerm_Senario");

                doc.AppendChild(root);
                XmlHelper.SaveText(doc, root, "title", Title);

                XmlElement actions = doc.CreateElement("scenario_actions");
                root.AppendChild(actions);

                // シナリオステップ
                foreach (ScenarioAction info in ActionList)
                {
                    XmlElement action = doc.CreateElement("action");
                    actions.AppendChild(action);

                    string sep1 = info.Separator1;
                    // Only a separator of exactly one space becomes "sp"; any other value, such as
                    // ", ", is written as it is.
                    if (!string.IsNullOrEmpty(sep1) && string.Compare(sep1, " ") == 0)
                    {
                        sep1 = "sp";
                    }
                    string sep2 = info.Separator2;
                    if (!string.IsNullOrEmpty(sep2) && string.Compare(sep2, " ") == 0)
                    {
                        sep2 = "sp";
                    }
                    // Every field is written for every action whatever its type, so LoadFile finds
                    // the same element names each time.
                    XmlHelper.SaveInt(doc, action, "action_type", (int)info.ActType);
                    XmlHelper.SaveInt(doc, action, "data_type", (int)info.DatType);
                    XmlHelper.SaveText(doc, action, "separator1", sep1);
                    XmlHelper.SaveText(doc, action, "separator2", sep2);
                    XmlHelper.SaveText(doc, action, "plain_text", info.PlainText);
                    XmlHelper.SaveInt(doc, action, "timer", info.TimerCnt);

                    // The action_params element is written even when empty, on the path LoadFile
                    // reads.
                    XmlElement prmList = doc.CreateElement("action_params");
                    action.AppendChild(prmList);

                    foreach (ActionParam item in info.ActParam)
                    {
                        XmlElement node = doc.CreateElement("param");
                        prmList.AppendChild(node);

                        XmlHelper.SaveInt(doc, node, "data_type", (int)item.Type);
                        XmlHelper.SaveInt(doc, node, "comparison", (int)item.Compare);
                        XmlHelper.SaveBool(doc, node, "case_sens", item.CaseSens);
                        XmlHelper.SaveInt(doc, node, "data_length", item.Length);
                        XmlHelper.SaveText(doc, node, "data_text", item.Text);
                    }
                }

                doc.Save(filename);
                // FileName is updated only after Save succeeded.
                this.FileName = filename;

                return true;
            }
            catch (System.Exception)
            {
            }
            return false;
        }

        /// <summary>
        /// 受信データ判定文字列の文字コード変換
        /// </summary>
        /// <param name="enc">文字コード、0x01:utf-8, 0x02:euc-jp, 0x08:SHIFT-JIS, 0x10:sjis-win, 0x20:sjis-mac, 0x40:shift-jis2004, 0x80:sjis-imode</param>
        public void ConvertData(int enc)
        {
            foreach(ScenarioAction info in ActionList)
            {
                // The encoding code is passed unchanged to each action in list order.
                info.ConvertData(enc);
            }
        }
    }
}
