/*
 * Turns HTML pasted into the text box into one grid row per meeting. button1_Click strips markup
 * that would stop XML parsing, parses the rest, and walks the meeting tables inside each
 * ComAgendaMainTd cell. For each meeting it reads fields through get_first_elem, tags keyword hits
 * from the four string arrays, and pairs the meeting with the AllComAgendaProducts cell of the
 * same ordinal to get its links. It then builds an HTML snippet, adds the row and writes all
 * meeting XML to a file. button2_Click only loads a fixed page into the embedded browser and
 * shares no state with extraction.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using System.Linq;
using System.IO;
using System.Text;

namespace WebBro
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Each entry found anywhere in a meeting title adds the entry plus the tag "(ועדה)" to the
        /// relevance text.
        /// </summary>
        string[] vaadot = { "הוועדה לקידום מעמד האישה ולשוויון מגדרי",
                            "המשרד לשוויון חברתי"};

        /// <summary>
        /// Matched against the meeting description; each hit adds the entry plus "(שם)".
        /// </summary>
        string[] names = { "ניצן הורוביץ","מירב מיכאלי","תמר זנדברג","אסנת מארק", "יאיר גולן"};
        /// <summary>
        /// Matched against the invitee text; each hit adds "(מוזמן)". An entry listed twice is
        /// appended twice when it matches.
        /// </summary>
        string[] mozmanim = { "המכון הישראלי לדמוקרטיה", "אדם טבע ודין", "עמותת צלול", "עיר עמים", "ועדת המעקב לענייני החינוך הערבי", "ועד ראשי הרשויות הערביות", "ועדת המעקב העליונה", "עמותת יוזמות אברהם", "מרכז אמאן", "מרכז עדאלה", "האגודה לזכויות האזרח בישראל", "שתי\"ל", "הקרן החדשה לישראל", "תנועת אני שולמן", "המועצה לענף הלול", "ארגון מגדלי עופות", "יצרני ומשווקי ביצים", "תנועת המושבים", "האינטרס שלנו", "המשמר החברתי", "לובי 99", "מועצת המכינות הקדם צבאיות", "רופאים לזכויות אדם", "שוברים שתיקה", "יש דין", "המוקד להגנת הפרט", "תנועת נאמני תורה ועבודה", "קולך - פורום נשים דתיות", "עמותת עתים", "מרכז צדק לנשים", "יד לאישה", "ארגוני נשים", "עיקר - קואליציית ארגוגנים לזכויות הנגונה ומסורבות הגט", "מרכז מוסאווה", "המועצה לשידורי כבלים ולשידורי לוויין", "מועצת יש\"ע", "התאחדות האיכרים והחקלאים בישראל", "נשיאות המגזר העסקי", "פורום ארלוזורוב - לקידום העסקה הוגנת ורווחה חברתית", "התאחדות חקלאי ישראל", "תנועת המושבים", "ארגון מגדלי עופות", "יצרני ומשווקי ביצים", "עמותת נשים נגד אלימות", "מרכז טאוב", "פורום קהלת", "אוניברסיטת בן גוריון בנגב", "אם תרצו", "ההסתדרות הציונית העולמית", "מכון מתווים", "מכון ירושלים לאסטרטגיה ולביטחון", "המטה לביטחון לאומי", "התנועה לאיכות השלטון", "אלומה", "ארגוני נשים", "עמותת הורות משותפת - טובת הילד", "פורום קפה שפירא", "רבנים לזכויות אדם", "שדולת הנשים בישראל", "התנועה לקידום שוויון בהורות", "מרכז צדק לנשים", "מרכז רקמן לקידום מעמד האשה" };
        /// <summary>
        /// Matched against the meeting description with the tag "(כללי)"; as with the other lists,
        /// repeated entries produce repeated tags.
        /// </summary>
        string[] clali = { "הפרטה", "יבוא", "שוק הגז", "מזרח ירושלים", "חברה ערבית", "ישובים ערבים", "בג\"ץ", "אנרגיות מתחדשות", "או\"ם", "מכסות ביצים", "מכסות חלב", "משק החלב", "ענף הלול", "מכס", "יבוא", "מכינות קדם צבאיות", "בדואים", "בנייה בלתי חוקית", "יו\"ש", "יהודה ושומרון", "פלסטינים", "ערביי ישראל", "גדה מערבית", "ההתיישבות הצעירה", "תחבורה ציבורית בשבת", "חרדים", "חברה חרדית", "אישה שניה", "מסתננים", "הגירה", "הסתננות", "סירובי גט", "סרבני גט", "בית הדין הרבני", "זכויות אדם", "חוק הלאום", "עגינות", "תאגיד השידור הציבורי", "פרקליטות", "ענף הלול", "מוסדות החמ\"ד", "אוניברסיטת בן גוריון בנגב", "השכר הממוצע במשק", "ירושלים", "גיוס נשים", "נשים בצה\"ל", "דרום תל אביב", "פליטים", "מסתננים", "זנות", "המנהל האזרחי", "משרד החוץ", "מדיניות חוץ", "עסקים קנטים", "פנסיה", "פנסיות", "זהות יהודית", "ההעלאת גיל הפרישה", "קליטת עולים", "דו קיום", "לגליזציה", "אלימות במשפחה", "הפרטה", "הפרטת" };

        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns the text of the first div, in document order, whose class attribute equals
        /// class_name exactly, or null if none does. A div with an extra class in the same
        /// attribute does not match. Whitespace runs are collapsed, so "  a\n\n  b " becomes "a b".
        /// </summary>
        string get_first_elem(XElement root, string class_name)
        {
            Regex rgx = new Regex("\\s+");
            foreach (var div in root.Descendants("div").Where(div => (string)div.Attribute("class") == class_name))
            {
                string text = div.Value.Trim();
                text = rgx.Replace(text, " ");
                Console.WriteLine(text);
                return text;
            }
            return null;
        }

        /// <summary>
        /// Runs the whole extraction synchronously on the UI thread. Each click appends new rows to
        /// the grid and rewrites the output file.
        /// </summary>
        private void button1_Click(object sender, EventArgs args)
        {
            // XElement.Parse accepts only well-formed XML. These replacements remove void tags,
            // scripts, menu items and comments so the page can parse, and turn &nbsp; into a space
            // because XML has no such entity.
            var trInput = Regex.Replace(richTextBox1.Text, "<link[^>]*>", string.Empty);
            if (trInput == string.Empty) return;
            trInput = Regex.Replace(trInput, "<meta[^>]*>", string.Empty);
            trInput = Regex.Replace(trInput, "<img[^>]*>", string.Empty);
            trInput = Regex.Replace(trInput, "<input[^>]*>", string.Empty);
            trInput = Regex.Replace(trInput, "<br>", string.Empty);
            trInput = Regex.Replace(trInput, "&nbsp;", " ");
            // The lazy (.|\n)*? stops at the nearest closing tag, so each script is removed on its
            // own. The \n alternative is needed because '.' does not match a newline without
            // RegexOptions.Singleline.
            trInput = Regex.Replace(trInput, "<script(.|\n)*?</script>", string.Empty);
            trInput = Regex.Replace(trInput, "<ie:menuitem(.|\n)*?</ie:menuitem>", string.Empty);
            // [^>]* means a comment containing '>' is left in place.
            trInput = Regex.Replace(trInput, "<!--[^>]*-->", string.Empty);

            // Eleven matches the number of values passed to Rows.Add and the columns defined in
            // the designer.
            dataGridView1.ColumnCount = 11;
            // XElement.Parse throws XmlException if the cleaned text is still not well-formed XML,
            // and nothing here catches it.
            var root = XElement.Parse(trInput);
            // Both queries are lazy and are re-evaluated each time they are enumerated.
            // parents_with_links is re-scanned from the start for every meeting.
            var parents_with_date = root.Descendants("td").Where(el => (string)el.Attribute("class") == "ComAgendaMainTd");
            var parents_with_links = root.Descendants("td").Where(el => (string)el.Attribute("class") == "AllComAgendaProducts");
            // i is both the displayed row number and the 1-based position of the link cell paired
            // with the current meeting. It is never reset between date cells, so numbering runs
            // across the whole page.
            int i = 1;
            string clean_txt = "";
            foreach (var el in parents_with_date)
            {
                var tables = el.Descendants("table");
                // Descendants("table") includes the outer table itself or any enclosing one first.
                // The first table found in each date cell is skipped, and every later one is
                // treated as one meeting.
                bool is_first_time = true;
                foreach (var meeting in tables)
                {
                    if (is_first_time)
                        is_first_time = false;
                    else
                    {

                        Console.WriteLine("***************** " + i + " ***********************");

                        string html = "";
                        string relevance = "";
                        // Each field comes from the first matching div inside this meeting table
                        // only, not the whole page.
                        string meeting_date = get_first_elem(meeting, "AllComAgendaDate");
                        string meeting_date_text = get_first_elem(meeting, "AllComAgendaDateText");
                        string meeting_title = get_first_elem(meeting, "AllComAgendaComNameText");
                        // IndexOf(string) is a culture-sensitive substring test. A hit appends
                        // "keyword(tag), ", so a title containing a listed committee gives
                        // "name(ועדה), ".
                        foreach (string k in vaadot)
                            if (meeting_title.IndexOf(k) != -1) relevance += k + "(ועדה), ";
                        string meeting_description = get_first_elem(meeting, "AllComAgendaText");
                        foreach (string k in clali)
                            if (meeting_description.IndexOf(k) != -1) relevance += k + "(כללי), ";
                        foreach (string k in names)
                            if (meeting_description.IndexOf(k) != -1) relevance += k + "(שם), ";

                        string meeting_invites = get_first_elem(meeting, "ComAgendaInviteesText");
                        // The null-conditional keeps a missing invitee div as null. When present,
                        // the label text is removed and the rest is kept.
                        meeting_invites = meeting_invites?.Replace("מוזמנים:", "");
                        foreach (string k in mozmanim)
                            if (meeting_invites != null && meeting_invites.IndexOf(k) != -1) relevance += k + "(מוזמן), ";
                        string meeting_place = get_first_elem(meeting, "ComAgendaLocationText");
                        meeting_place = meeting_place?.Replace("מקום הישיבה:", "");

                        string line_more = "";
                        string line_live = "";
                        int k_num = 0;
                        // Counts link cells in document order until the count reaches i. If there
                        // are fewer link cells than meetings, both links stay empty.
                        foreach (var pt in parents_with_links)
                        {
                            k_num++;
                            if (k_num == i)
                            {
                                var links = pt.Descendants("div").Where(div => (string)div.Attribute("class") == "ComAgendaProductsDiv");
                                bool first = true;
                                bool second = true;
                                // Only the first two ComAgendaProductsDiv divs are read: the first
                                // gives the background-material link, the second the registration
                                // link. With just one div, line_live stays empty.
                                foreach (var link in links)
                                {
                                    if (first)
                                    {
                                        var a = link.Element("a");
                                        line_more = a.Attribute("href").Value; //link_more
                                        Console.WriteLine(line_more);
                                        first = false;
                                        continue;
                                    }
                                    if (second)
                                    {
                                        var a = link.Element("a");
                                        line_live = a.Attribute("href").Value; //link_live
                                        Console.WriteLine(line_live);
                                        second = false;
                                        break;
                                    }
                                }
                                break;
                            }
                        }

                        // An href equal to the agenda page's own address carries no
                        // meeting-specific link, so it is cleared. This keeps the list item from
                        // being built and the grid cell empty.
                        if (line_live == "https://main.knesset.gov.il/Activity/committees/pages/allcommitteesagenda.aspx")
                            line_live = "";
                        if (line_more == "https://main.knesset.gov.il/Activity/committees/pages/allcommitteesagenda.aspx")
                            line_more = "";
                        
                        // Remaining hrefs are treated as site-relative and prefixed with the site
                        // root. An href that arrives already absolute would be prefixed too.
                        if (!string.IsNullOrEmpty(line_live))
                            line_live = "https://main.knesset.gov.il" + line_live;
                        
                        if (!string.IsNullOrEmpty(line_more))
                            line_more = "https://main.knesset.gov.il" + line_more;
                        
                        if (relevance != "" || relevance =="")
                        {
                            StringBuilder sb = new StringBuilder();
                            sb.AppendLine();
                            // dir="rtl" makes the Hebrew text flow right to left. The snippet's
                            // inline styles keep formatting when it is pasted elsewhere.
                            sb.Append("<div dir =\"rtl\" style=\"text-align:justify\">");
                            sb.Append("<div dir =\"rtl\" style=\"text-align:justify\">");
                            sb.Append("<div dir =\"rtl\" style=\"text-align:justify\">");
                            sb.Append("<p style =\"text-align:justify;margin:10px 0;padding:0;color:#757575;font-family:Helvetica;font-size:16px;line-height:150%\">");
                            sb.Append("<strong style =\"font-family:lucida sans unicode,lucida grande,sans-serif;font-size:14px\"><font style=\"vertical-align:inherit\"><font style=\"vertical-align:inherit\">");
                            sb.Append(meeting_title);
                            sb.Append(", </font></font></strong><font face=\"lucida sans unicode, lucida grande, sans-serif\">");
                            sb.Append("<span style =\"font-size:14px\">");
                            sb.Append("<font style =\"vertical-align:inherit\">");
                            sb.Append("<font style =\"vertical-align:inherit\">");
                            sb.Append("<strong>");
                            sb.Append(meeting_date_text);
                            sb.Append("</strong>.<br>");
                            sb.Append("<br/>");
                            sb.Append("<strong> נושא הדיון </strong>: ");
                            sb.Append(meeting_description);
                            sb.Append(".<br>");
                            sb.Append("<br/>");
                            // The invitee line is added only when the invitee div existed and held
                            // more than its label.
                            if (meeting_invites != null && meeting_invites != "")
                            {
                                sb.Append("<strong> מוזמנים </strong>: ");
                                sb.Append(meeting_invites);
                            }
                            sb.Append("</font></font></span></font></p>");
                            sb.Append("<div style =\"text-align:justify\">");
                            // The location line is likewise skipped when the div was absent or
                            // empty after removing its label.
                            if (meeting_place != null && meeting_place != "")
                            {
                                sb.Append("<font face =\"lucida sans unicode, lucida grande, sans-serif\"><span style=\"font-size:14px\"><font style=\"vertical-align:inherit\"><font style=\"vertical-align:inherit\"><strong>מקום הישיבה</strong>: ");
                                sb.Append(meeting_place);
                                sb.Append(".</font></font></span></font>");
                            }
                            sb.Append("<ul>");
                            // Each link becomes a list item only when non-empty. The same address
                            // is written both as href and as data-saferedirecturl.
                            if (line_more != null && line_more != "")
                            {
                                sb.Append("<li style =\"text-align:justify\"><span style=\"font-family:lucida sans unicode,lucida grande,sans-serif\"><span style=\"font-size:14px\"><strong>לחומרי הרקע לדיון</strong> לחצו <a href=\"");
                                sb.Append(line_more);
                                sb.Append("\" style=\"color:#007c89;font-weight:normal;text-decoration:underline\" target=\"_blank\" data-saferedirecturl=\"");
                                sb.Append(line_more);
                                sb.Append("\">כאן</a>.</span></span></li>");
                            }

                            if (line_live != null && line_live != "")
                            {
                                sb.Append("<li style =\"text-align:justify\"><span style=\"font-size:14px\"><span style=\"font-family:lucida sans unicode,lucida grande,sans-serif\"><strong>להרשמה לדיון</strong> לחצו <a href=\"");
                                sb.Append(line_live);
                                sb.Append("\" style=\"color:#007c89;font-weight:normal;text-decoration:underline\" target=\"_blank\" data-saferedirecturl=\"");
                                sb.Append(line_live);
                                sb.Append("\">כאן</a>.</span></span></li>");
                            }
                            // Closes the ul, the location div and the three nested rtl divs opened
                            // at the start.
                            sb.Append("</ul></div></div></div></div>");

                            html = sb.ToString();
                        }

                        // Value order follows the designer's column order: number, relevant,
                        // pattern, date, date_text, title, description, invites, place, link_more,
                        // link_live. The pattern column receives the built HTML.
                        dataGridView1.Rows.Add(i.ToString(), relevance, html, meeting_date, meeting_date_text, meeting_title, meeting_description, meeting_invites, meeting_place, line_more, line_live);
                        // Collects the serialized XML of every processed meeting table, so the
                        // output file shows what was parsed.
                        clean_txt += meeting.ToString();
                        i++;
                    }
                }
            }
            Console.WriteLine(i + ": end");
            // The verbatim string keeps both backslashes, and the path is resolved against the
            // current working directory. The file is overwritten on every click.
            File.WriteAllText(@".\\clean_txt.html", clean_txt);

        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Navigation is asynchronous and nothing reads the loaded page.
            webBrowser1.Navigate("https://www.tazkirim.gov.il/s/?language=iw");

        }
    }
}
