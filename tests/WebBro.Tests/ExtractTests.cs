/*
 * Drives Form1's agenda extraction end to end. Each test pastes HTML into the form's rich text
 * box, clicks the Extract button and reads the grid back as string arrays. The shared Agenda text
 * holds two meetings and their link cells. Tests check cells by position: 0 is the running number,
 * 1 the relevance tags, 2 the generated markup, 3 to 6 the date, day text, committee and subject,
 * 7 and 8 the invitees and place, and 9 and 10 the two links. One test also reads clean_txt.html,
 * which the extraction writes to the working directory.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace WebBro.Tests
{
    public class ExtractTests
    {
        /// <summary>
        /// The agenda listing's own address. It is the only link in the second meeting's link cell,
        /// so a test can show that links pointing back to this page are dropped.
        /// </summary>
        const string AgendaPage = "https://main.knesset.gov.il/Activity/committees/pages/allcommitteesagenda.aspx";

        // A small agenda page: a header table and two meetings, then one link cell for each
        // meeting, with what the cleanup has to remove so that XElement can parse it.
        const string Agenda = @"<html><head><meta charset=""utf-8""><link rel=""stylesheet"" href=""a.css"">
<script>if (1 < 2 && true) {}</script></head><body>
<!-- menu -- end -->
<table><tr><td class=""ComAgendaMainTd"">
<table><tr><td>כותרת הסדר</td></tr></table>
<table><tr><td>
<div class=""AllComAgendaDate"">01/12/2026</div>
<div class=""AllComAgendaDateText"">  יום שלישי,&nbsp;10:00 <br> </div>
<div class=""AllComAgendaComNameText"">הוועדה לקידום מעמד האישה ולשוויון מגדרי והמשרד לשוויון חברתי</div>
<div class=""AllComAgendaText"">פנסיה לנשים, בהשתתפות   מירב מיכאלי<img src=""x.png""></div>
<div class=""ComAgendaInviteesText"">מוזמנים: מרכז טאוב</div>
<div class=""ComAgendaLocationText"">מקום הישיבה: חדר 1<input type=""hidden"" value=""1""></div>
</td></tr></table>
<table><tr><td>
<div class=""AllComAgendaDate"">02/12/2026</div>
<div class=""AllComAgendaDateText"">יום רביעי</div>
<div class=""AllComAgendaComNameText"">ועדת הכספים</div>
<div class=""AllComAgendaText"">תקציב המדינה</div>
<div class=""ComAgendaInviteesText"">מוזמנים:</div>
<div class=""ComAgendaLocationText"">מקום הישיבה:</div>
</td></tr></table>
</td></tr></table>
<table><tr>
<td class=""AllComAgendaProducts""><div class=""ComAgendaProductsDiv""><a href=""/more1"">רקע</a></div>
<div class=""ComAgendaProductsDiv""><a href=""/live1"">הרשמה</a></div>
<div class=""ComAgendaProductsDiv""><a href=""/third"">עוד</a></div></td>
<td class=""AllComAgendaProducts""><div class=""ComAgendaProductsDiv""><a href=""" + AgendaPage + @""">רקע</a></div></td>
</tr></table>
</body></html>";

        // Pastes text into a new Form1, clicks Extract and returns the cell values of each row.
        static string[][] Extract(string text)
        {
            // A new form for each call, so no rows carry over between extractions. Disposing it
            // closes the form.
            using (var form = new Form1())
            {
                // PerformClick only raises Click when the button can be selected, and that needs a
                // visible form.
                form.Show();
                form.Controls["richTextBox1"].Text = text;
                ((Button)form.Controls["button1"]).PerformClick();
                var grid = (DataGridView)form.Controls["dataGridView1"];
                // Skips the placeholder row the grid keeps for user input. Cells are cast to
                // string, so an unset cell comes back as null, which the test at 88 relies on.
                return grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
                    .Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => (string)c.Value).ToArray()).ToArray();
            }
        }

        [Fact]
        public void Extract_MakesOneRowPerMeetingAndWritesTheirMarkup()
        {
            // Deleting the file first proves that the read below sees output from this run.
            File.Delete("clean_txt.html");
            var rows = Extract(Agenda);

            Assert.Equal(2, rows.Length);
            // Trace: "  יום שלישי,&nbsp;10:00 <br> " becomes "יום שלישי, 10:00". The ends are
            // trimmed, &nbsp; turns into a space and the br is dropped. In cell 6 the triple space
            // collapses to one and the img disappears.
            Assert.Equal(new[] { "1", "01/12/2026", "יום שלישי, 10:00", "הוועדה לקידום מעמד האישה ולשוויון מגדרי והמשרד לשוויון חברתי", "פנסיה לנשים, בהשתתפות מירב מיכאלי" },
                new[] { rows[0][0], rows[0][3], rows[0][4], rows[0][5], rows[0][6] });
            Assert.Equal(new[] { "2", "02/12/2026", "יום רביעי", "ועדת הכספים", "תקציב המדינה" },
                new[] { rows[1][0], rows[1][3], rows[1][4], rows[1][5], rows[1][6] });
            var written = File.ReadAllText("clean_txt.html");
            Assert.Contains("מרכז טאוב", written);
            Assert.Contains("ועדת הכספים", written);
            // The header table's text stays out of the file, so only meeting tables are written.
            Assert.DoesNotContain("כותרת הסדר", written);
        }

        [Fact]
        public void Relevance_TagsEveryMatchAndLabelsAreRemoved()
        {
            var rows = Extract(Agenda);

            // Each match is followed by its label in parentheses and ", ", including after the
            // last one. The long committee name yields two separate committee matches.
            Assert.Equal("הוועדה לקידום מעמד האישה ולשוויון מגדרי(ועדה), המשרד לשוויון חברתי(ועדה), פנסיה(כללי), מירב מיכאלי(שם), מרכז טאוב(מוזמן), ", rows[0][1]);
            Assert.Equal("", rows[1][1]);
            // The label before the colon is removed, but the space after it stays. An empty
            // section gives "".
            Assert.Equal(new[] { " מרכז טאוב", " חדר 1" }, new[] { rows[0][7], rows[0][8] });
            Assert.Equal(new[] { "", "" }, new[] { rows[1][7], rows[1][8] });

            // A meeting with no invitees or place section at all.
            rows = Extract(Agenda.Replace("<div class=\"ComAgendaInviteesText\">מוזמנים:</div>", "").Replace("<div class=\"ComAgendaLocationText\">מקום הישיבה:</div>", ""));
            // With the divs gone entirely, cells 7 and 8 stay null rather than "". Relevance is
            // still "".
            Assert.Equal(new string[] { "", null, null }, new[] { rows[1][1], rows[1][7], rows[1][8] });
            Assert.DoesNotContain("<strong>מקום הישיבה</strong>", rows[1][2]);
        }

        [Fact]
        public void Links_ArePairedByPositionAndTheAgendaPageIsDropped()
        {
            var rows = Extract(Agenda);

            // Links are made absolute against the site root. Link cells pair with meetings by
            // position. The second meeting's only link is the agenda page, so both of its cells
            // are empty.
            Assert.Equal(new[] { "https://main.knesset.gov.il/more1", "https://main.knesset.gov.il/live1" }, new[] { rows[0][9], rows[0][10] });
            Assert.Equal(new[] { "", "" }, new[] { rows[1][9], rows[1][10] });
        }

        [Fact]
        public void Pattern_HoldsTheMeetingAndLeavesOutEmptyItems()
        {
            var rows = Extract(Agenda);

            // The markup bolds the day text and the invitee and place headings, and it carries
            // both absolute links.
            foreach (var part in new[] { "הוועדה לקידום מעמד האישה", "<strong>יום שלישי, 10:00</strong>", "פנסיה לנשים", "<strong> מוזמנים </strong>:  מרכז טאוב",
                "<strong>מקום הישיבה</strong>:  חדר 1", "href=\"https://main.knesset.gov.il/more1\"", "href=\"https://main.knesset.gov.il/live1\"" })
                Assert.Contains(part, rows[0][2]);
            // Only the first two links of a cell are used, so the third never appears.
            Assert.DoesNotContain("/third", rows[0][2]);
            foreach (var part in new[] { "ועדת הכספים", "<strong>יום רביעי</strong>", "תקציב המדינה" })
                Assert.Contains(part, rows[1][2]);
            // Empty invitee and place items are left out entirely, headings and list items alike.
            foreach (var part in new[] { "<strong> מוזמנים </strong>", "<strong>מקום הישיבה</strong>", "<li" })
                Assert.DoesNotContain(part, rows[1][2]);
        }

        [Fact]
        public void EmptyPaste_AddsNoRow()
        {
            // An empty paste yields no data rows.
            Assert.Empty(Extract(""));
        }
    }
}
