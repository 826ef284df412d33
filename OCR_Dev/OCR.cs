/*
 * Finds text near the mouse pointer in two ways: UI Automation reads the element under the pointer
 * (its selection, then the line at the point, then its value), and MODI OCR reads TEMP.bmp and
 * orders the recognised words by distance from the middle of a 500 by 80 image. Get_Quadrangle
 * builds a 500 by 80 region centred on the pointer. TRN_Point tells callers whether the pointer
 * moved since its last call, keeping the last position in M_PointX and M_PointY. Check_Number and
 * TextToNumber keep digits, while Get_Number matches a line against the patterns in
 * REGULAR_NUMBER, which InitRegular loads into Regular on first use. All members are static, so
 * this state is shared by every caller.
 */
namespace OCR_Dev
{
    using System.Windows;
    using System.Windows.Automation;
    using System.Windows.Automation.Text;
    using System.Collections;
    using System;
    using System.Windows.Forms;
    using MODI;

    class OCR
    {
        /// <summary>
        /// Last pointer position seen by TRN_Point, in screen pixels; starting at 0,0 means the
        /// first call returns true unless the pointer sits at the top-left corner.
        /// </summary>
        public static Int32 M_PointX = 0;   //当前鼠标位置
        public static Int32 M_PointY = 0;
        public static bool TimeState = true;   //识别中，正忙则不再进入

        /// <summary>
        /// Patterns from REGULAR_NUMBER, one per line, put in order from shortest to longest by
        /// InitRegular.
        /// </summary>
        public static ArrayList Regular = new ArrayList();
        public static string m_CheckNumber = "0123456789";   //数字
        /// <summary>
        /// Patterns are separated by CRLF; in CheckLine an N stands for one digit, a C for any one
        /// character reported as '-', and any other character must match itself.
        /// </summary>
        public static string REGULAR_NUMBER = string.Empty;  //格式

        public struct POS_Quadrangl  //QuadrangleFormation 截屏四边
        {
            /// <summary>
            /// Org_Pos is the pointer, Pos_X and Pos_Y the top-left corner, and wid and hei the
            /// size of the region built by Get_Quadrangle.
            /// </summary>
            public System.Windows.Point Org_Pos;
            public int Pos_X;
            public int Pos_Y;
            public int wid;
            public int hei;
        }

        //队列：　文本，中心横坐标，中心纵坐标，与中心横坐标的差距，与中心纵坐标的差距

        public struct Mouse_Word
        {
            /// <summary>
            /// Text is the recognised word, Left and Top the centre of its first rectangle in image
            /// pixels, and Left2 and Top2 its horizontal and vertical distance from the point
            /// 250,40.
            /// </summary>
            public string Text;
            public int Left;
            public int Top;
            public int Left2;
            public int Top2;
        }

        //获得鼠标位置
        static System.Windows.Point MousePos
        {
            get
            {
                // Control.MousePosition is in screen coordinates; it is copied into a WPF Point
                // because AutomationElement.FromPoint and RangeFromPoint take that type.
                System.Drawing.Point p = Control.MousePosition;//鼠标位置
                return new System.Windows.Point(p.X, p.Y);
            }
        }

        public static POS_Quadrangl Get_Quadrangle()
        {
            POS_Quadrangl quadrangleFormation = new POS_Quadrangl();

            // The region is centred on the pointer: with the pointer at 600,300 the top-left
            // corner is 350,260, and near the screen edge the corner can be negative.
            int int_X = 500; int int_Y = 80;
            quadrangleFormation.Org_Pos = MousePos;
            try
            {
                quadrangleFormation.wid = int_X;
                quadrangleFormation.hei = int_Y;
                quadrangleFormation.Pos_X = (int)quadrangleFormation.Org_Pos.X - int_X / 2;
                quadrangleFormation.Pos_Y = (int)quadrangleFormation.Org_Pos.Y - int_Y / 2;
            }
            catch
            {
                quadrangleFormation.Pos_X = 0;
                quadrangleFormation.Pos_Y = 0;
            }
            return quadrangleFormation;

        }

        //坐标是有转变
        public static bool TRN_Point()
        {
            try
            {
                // The pointer counts as moved when either coordinate differs; the stored position
                // changes only then, so repeated calls with a still pointer return false.
                Int32 Tmp_X = (int)MousePos.X;
                Int32 Tmp_Y = (int)MousePos.Y;

                //鼠标位置未转移则退出
                if (Tmp_X != M_PointX || Tmp_Y != M_PointY)
                {
                    M_PointX = Tmp_X;
                    M_PointY = Tmp_Y;
                    return true;
                }
            }
            catch
            {
            }
            return false;
        }

        //获取文字信息doc!window!browserframe!trident！windowingprotocol，获得整个部分
        public static void GetMsText()
        {
            // Loops without end and never returns: once a second it prints every non-empty
            // property of the element under the pointer, then the names of its control patterns.
            while (true)
            {
                AutomationElement elm = AutomationElement.FromPoint(MousePos);
                if (elm != null)
                {
                    AutomationProperty[] properties = elm.GetSupportedProperties();
                    for (int i = 0; i < properties.Length; i++)
                    {
                        AutomationProperty property = properties[i];
                        object val = elm.GetCurrentPropertyValue(property);
                        if (val != null)
                        {
                            string valString = val.ToString();
                            if (valString != "")
                            {
                                // Values that are automation identifiers, such as a control type,
                                // are printed by their programmatic name instead of ToString.
                                AutomationIdentifier aid = val as AutomationIdentifier;
                                if (aid != null)
                                    valString = aid.ProgrammaticName;
                                Console.WriteLine("{0}: {1}", Automation.PropertyName(property), valString);
                            }
                        }
                    }
                    AutomationPattern[] patterns = elm.GetSupportedPatterns();
                    for (int i = 0; i < patterns.Length; i++)
                    {
                        AutomationPattern pattern = patterns[i];
                        Console.WriteLine("Pattern: {0}", Automation.PatternName(pattern));
                    }
                    Console.WriteLine();
                }
                System.Threading.Thread.Sleep(1000);
            }
        }

        public static string MS_GetText(System.Windows.Point mouse, ref string State)
        {
            // State stays empty except when selected text is returned.
            State = "";
            string str = "";
            try
            {
                AutomationElement elm = AutomationElement.FromPoint(mouse);

                if (elm == null) return "";
                {
                    object pattern;
                    //返回TextPattern
                    if (elm.TryGetCurrentPattern(TextPattern.Pattern, out pattern))
                    {
                        TextPattern textPattern = ((TextPattern)pattern);
                        // When the element has a selection, the text of the first selected range
                        // is returned and State is set to "S". An empty range, the caret alone,
                        // is passed over.
                        TextPatternRange[] selectionRange = textPattern.GetSelection();
                        for (int i = 0; i < selectionRange.Length; i++)
                        {
                            str = selectionRange[i].GetText(-1);
                            if (str == "") continue;
                            State = "S";
                            return str;
                        }
                    }

                    #region 可以复制的内容//搜索下屏幕指定点坐标属性

                    //搜索下屏幕指定点坐标属性
                    try
                    {
                        // When the element has no TextPattern the cast or the call below throws
                        // and the empty catch moves on to ValuePattern; otherwise the line under
                        // the point is returned, even when it is empty.
                        TextPattern textPattern = ((TextPattern)pattern);
                        TextPatternRange range = textPattern.RangeFromPoint(mouse);
                        // RangeFromPoint gives a range at the point, and widening it to the
                        // enclosing line yields the whole line instead of a single character.
                        range.ExpandToEnclosingUnit(TextUnit.Line);

                        //获取整行
                        str = range.GetText(-1);
                        return str;
                    }
                    catch
                    {
                    }

                    #endregion 可以复制的内容

                    #region  ValuePattern
                    //ValuePattern
                    if (elm.TryGetCurrentPattern(ValuePattern.Pattern, out pattern))
                    {
                        //返回ValuePattern
                        ValuePattern val = ((ValuePattern)pattern);
                        // The ValuePattern value is returned.
                        str = val.Current.Value;
                    }
                    #endregion
                    
                }
                // Reached only when both TextPattern steps failed; str then holds the ValuePattern
                // value or is empty.
                return str;
            }
            catch
            {
                // Any automation failure, such as the element disappearing, gives an empty string
                // with State empty.
                return "";
            }
        }

        /// <summary>
        /// 逐字检查，只保留其中的数字。
        /// </summary>
        /// <param name="Data"></param>
        /// <returns></returns>
        public static string TextToNumber(string Data)
        {
            string Ret = "";
            for (int i = 0; i < Data.Length; i++)  //取第i个字
            {
                // Each character is tested alone, so "A1-2b3" becomes "123" and an empty string
                // stays empty.
                Ret = Ret + Check_Number(Data.Substring(i, 1));
            }
            return Ret;
        }

        //分割法：获取特殊位置能识别的字符串
        public static void InitRegular()
        {
            // Each line is prefixed with its length as three digits and a char 1 so the sort
            // orders patterns by length; "NNN-NNNN" becomes "008", the separator, then the
            // pattern. This appends to Regular, which is why Get_Number calls it only while
            // Regular is empty. An empty REGULAR_NUMBER still yields one empty pattern.
            String[] sArray = REGULAR_NUMBER.Split(new string[] { "\r\n" }, StringSplitOptions.None);
            for (int i = 0; i < sArray.Length; i++)
            {
                Regular.Add(sArray[i].Length.ToString("0##") + (char)1 + sArray[i]);
            }
            Regular.Sort();

            //返回值
            for (int i = 0; i < Regular.Count; i++)
            {
                // Strips the four prefix characters again, leaving the bare patterns in length
                // order.
                Regular[i] = Regular[i].ToString().Substring(4, Regular[i].ToString().Length - 4);
            }
        }

        //比较数据是否符合规则
        public static int CheckLine(ref string Retstring, string DataLine)
        {
            try
            {
                string substr = "";
                int iCount = 0;
                // Tries start positions from left to right and, at each, the patterns from longest
                // to shortest; on a second match anywhere it returns 2, otherwise -1, so a single
                // match also gives -1.
                for (int j = 0; j < DataLine.Length; j++)
                {
                    for (int i = Regular.Count - 1; i >= 0; i--)
                    {
                        string sVar = "";
                        // Patterns that would run past the end of DataLine are skipped at this
                        // position.
                        if ((DataLine.Length - j - Regular[i].ToString().Length) >= 0)
                        {
                            // Compares the pattern with the part of DataLine that starts at j.
                            substr = DataLine.Substring(j, Regular[i].ToString().Length);
                            for (int len = 0; len < substr.Length; len++)
                            {
                                // A non-digit under N adds nothing but does not stop the loop, so
                                // sVar ends shorter and the length test below rejects the pattern.
                                if (Regular[i].ToString().Substring(len, 1) == "N")
                                {
                                    if (Check_Number(substr.Substring(len, 1)) != "")
                                    {
                                        sVar = sVar + substr.Substring(len, 1);
                                    }
                                }
                                else if (Regular[i].ToString().Substring(len, 1) == "C")
                                {
                                    sVar = sVar + "-";
                                }
                                else if (Regular[i].ToString().Substring(len, 1) == substr.Substring(len, 1))
                                {
                                    sVar = sVar + substr.Substring(len, 1);
                                }
                                else
                                    break;
                            }

                            // Each matched pattern character adds one character, so equal length
                            // means a full match: with only "NNN-NNNN", the line "Tel 555-1234"
                            // matches at position 4 and gives "555-1234", and "CCNN" on "ab12"
                            // gives "--12".
                            if (sVar.Length == Regular[i].ToString().Length)
                            {
                                iCount++;
                                // Retstring keeps the first match, the leftmost and longest one,
                                // unless the caller passed a non-empty value; later matches only
                                // raise the count.
                                if (Retstring == "")
                                    Retstring = sVar;

                                if (iCount > 1)
                                {
                                    return iCount;
                                }
                            }

                        }
                    }

                }
            }
            catch
            { }
            // Reached with zero or one match, or after an exception.
            return -1;
        }

        //判断字符串是否全部是数字
        public static string Check_Number(string Str)
        {
            int i;
            string strTmp;
            string ret;
            try
            {
                // An empty Str passes the loop and is returned as is; a null Str throws inside the
                // try and gives an empty string.
                i = 0;
                while (i < Str.Length)
                {
                    strTmp = Str.Substring(i, 1);
                    // Each character is looked up in the digit string, so "12a" fails at 'a' and
                    // returns empty while "120" is returned unchanged.
                    if (m_CheckNumber.IndexOf(strTmp) == -1)
                    {
                        return "";
                    }
                    i = i + 1;
                }
                ret = Str;
            }
            catch
            {
                ret = "";
            }

            return ret;
        }

        //返回能识别的数据
        public static string Get_Number(string Line)
        {
            try
            {
                if (Regular.Count == 0)
                {
                    InitRegular();
                }
                string StrReturn = "";
                // The match count is ignored; only the first match, or an empty string, is
                // returned.
                CheckLine(ref StrReturn, Line);

                //返回有效内容
                return StrReturn;
            }
            catch
            {
                return "";
            }
        }

        // 识别截图文字，并按与中心的距离排列
        public static string Get_text(ref ArrayList Words)
        {
            String text = "";
            MODI.Word ocrWord = null;
            Mouse_Word Word = new Mouse_Word();
            // Words is replaced by a new list on each call, so after a failure the caller may see
            // the words gathered before the exception.
            Words = new ArrayList();

            MODI.IMiRect rect = null;
            DocumentClass md = null;
            try
            {
                md = new DocumentClass();
                // The image is read from TEMP.bmp relative to the current working directory and
                // recognised as English.
                md.Create("TEMP.bmp");
                md.OCR(MiLANGUAGES.miLANG_ENGLISH, false, false);

                foreach (MODI.Image image in md.Images)
                {
                    // Text from every image is joined without a separator.
                    text += image.Layout.Text;
                    if (image.Layout.Text != "")
                    {
                        for (int i = 0; i < image.Layout.Words.Count; ++i)
                        {
                            ocrWord = (MODI.Word)image.Layout.Words[i];
                            // Only the word's first rectangle is used for its position.
                            rect = (MODI.IMiRect)ocrWord.Rects[0];

                            Word.Text = ocrWord.Text;
                            // Example: a rectangle from 300 to 340 across and 10 to 30 down gives
                            // a centre of 320,20, so Left2 becomes 70 and Top2 becomes 20.
                            Word.Left = rect.Left + (rect.Right - rect.Left) / 2;  //取字中间的值 x
                            Word.Top = rect.Top + (rect.Bottom - rect.Top) / 2;   //取字中间的值 y

                            // 250 and 40 are half of the 500 by 80 region from Get_Quadrangle, so
                            // Left2 and Top2 are absolute distances from the centre of an image of
                            // that size.
                            if (Word.Left > 250)
                                Word.Left2 = Word.Left - 250;  //与中间的距离
                            else
                                Word.Left2 = 250 - Word.Left;  //与中间的距离

                            if (Word.Top > 40)
                                Word.Top2 = Word.Top - 40;  //与中心的距离
                            else
                                Word.Top2 = 40 - Word.Top;  //与中心的距离

                            // Word is a struct, so Add stores a boxed copy and reusing Word for
                            // the next entry leaves this one unchanged.
                            Words.Add(Word);
                        }
                    }
                }

                // The document is closed before sorting, since each word's text and position are
                // already held in the list.
                md.Close(false);

                #region 冒泡排序 left2 
                Mouse_Word Word1, Word2;
                while (true)
                {
                    bool Swapped = false;
                    // A pair is swapped only when the earlier word is no nearer on either axis and
                    // farther on at least one; when each word is nearer on a different axis the
                    // pair stays in place.
                    for (int i = 1; i < Words.Count; i++)
                    {
                        Word1 = (Mouse_Word)Words[i - 1];
                        Word2 = (Mouse_Word)Words[i];

                        //从小到大排序
                        if (!(Word1.Left2 < Word2.Left2 || Word1.Top2 < Word2.Top2))
                        {
                            //相等则跳过
                            if (Word1.Left2 == Word2.Left2 && Word1.Top2 == Word2.Top2)
                            {
                                continue;
                            }
                            Words[i - 1] = Word2;
                            Words[i] = Word1;

                            Swapped = true;
                        }
                    }
                    if (Swapped == false) break;
                }
                #endregion

                #region 按纵向距离排序 
                while (true)
                {
                    bool Swapped = false;
                    // A second bubble sort on Top2 alone; its strict comparison keeps words with
                    // equal Top2 in the order the first pass left, so the list runs from the
                    // nearest row outwards.
                    for (int i = 1; i < Words.Count; i++)
                    {
                        Word1 = (Mouse_Word)Words[i - 1];
                        Word2 = (Mouse_Word)Words[i];

                        //纵向距离从小到大
                        if (Word1.Top2 > Word2.Top2)
                        {
                            Words[i - 1] = Word2;
                            Words[i] = Word1;

                            Swapped = true;
                        }
                    }
                    if (Swapped == false) break;
                }
                #endregion

                // Returns all recognised text; the ordered words come back through Words.
                return text;
            }
            catch
            {
                // The document is closed on failure too, and the caller gets an empty string.
                if (md != null) md.Close(false);
                return "";
            }
        }



    }
}
