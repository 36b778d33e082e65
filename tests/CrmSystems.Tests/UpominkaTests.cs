/*
 * Tests reminders. The main window lists the reminders of the day picked in its calendar and adds,
 * edits and deletes them through its buttons. NajdiUpominky returns one employee's reminders from
 * midnight up to the last second of a day. UpominkaDialog refuses a reminder that has no subject.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace CrmSystems.Tests
{
    public class UpominkaTests
    {
        /// <summary>
        /// Every reminder goes to employee 1, the admin account for which the main window is
        /// opened.
        /// </summary>
        static Upominka Nova(DateTime datum, string predmet)
        {
            Upominka u = new Upominka();
            u.Datum = datum;
            u.Predmet = predmet;
            u.ZamestnanecID = 1;
            return u;
        }

        [Fact]
        public void RemindersOfTheChosenDayAreListedAddedEditedAndDeleted()
        {
            DateTime den = new DateTime(2031, 5, 5);
            // One second before the day and the next day's midnight bracket the chosen day, so
            // neither reminder may appear in its list.
            UpominkaControl.PridejUpominku(Nova(den.AddSeconds(-1), "včera"));
            UpominkaControl.PridejUpominku(Nova(den.AddDays(1), "zítra"));

            using (CrmSystems okno = new CrmSystems(ZamestnanecControl.Prihlaseni("admin", "admin")))
            {
                okno.Show();
                Pomoc.Prvek<MonthCalendar>(okno, "monthCalendar").SetDate(den);
                // With nothing on that day, the list shows one row whose subject column holds a
                // message instead of a reminder.
                Assert.Equal(new[] { "Na tento den nemáte žádné upomínky." }, Pomoc.Texty(okno, "upominkyListView", 2));

                Dialogy.Obsluz(() => Pomoc.Zavolej(okno, "pridatUpominkuButton_Click", null, EventArgs.Empty), f =>
                {
                    Pomoc.Prvek<DateTimePicker>(f, "datumDateTimePicker").Value = den;
                    // The date and the time come from two separate pickers. 23:59 on the same day
                    // still falls inside it.
                    Pomoc.Prvek<DateTimePicker>(f, "casDateTimePicker").Value = den.AddHours(23).AddMinutes(59);
                    Pomoc.Napis(f, "predmetTextBox", "zavolat zákazníkovi");
                    Pomoc.Zavri(f, DialogResult.OK);
                });
                Assert.Equal(new[] { "zavolat zákazníkovi" }, Pomoc.Texty(okno, "upominkyListView", 2));
                // Column 1 shows the full date and time formatted in the current culture.
                Assert.Equal(den.AddHours(23).AddMinutes(59).ToString(), Pomoc.Texty(okno, "upominkyListView", 1)[0]);

                ListViewItem radek = Pomoc.Prvek<ListView>(okno, "upominkyListView").Items[0];
                radek.Selected = true;
                // The hidden first column holds the reminder ID, which is used below to read the
                // reminder straight from UpominkaControl.
                int id = int.Parse(radek.SubItems[0].Text);
                Dialogy.Obsluz(() => Pomoc.Zavolej(okno, "upravitUpominkuButton_Click", null, EventArgs.Empty), f =>
                {
                    Pomoc.Napis(f, "predmetTextBox", "poslat nabídku");
                    Pomoc.Zavri(f, DialogResult.OK);
                });
                Assert.Equal("poslat nabídku", UpominkaControl.NajdiUpominku(id).Predmet);
                Assert.Equal(new[] { "poslat nabídku" }, Pomoc.Texty(okno, "upominkyListView", 2));

                Pomoc.Prvek<ListView>(okno, "upominkyListView").Items[0].Selected = true;
                Pomoc.Zavolej(okno, "smazUpominkuButton_Click", null, EventArgs.Empty);
                Assert.Null(UpominkaControl.NajdiUpominku(id));
                // Once the last reminder of the day is deleted, the list view is disabled.
                Assert.False(Pomoc.Prvek<ListView>(okno, "upominkyListView").Enabled);
            }
        }

        [Fact]
        public void DayWindowRunsFromMidnightToTheLastSecond()
        {
            // 29 February of a leap year puts the end of the day at a month boundary, since the
            // next day is 1 March.
            DateTime den = new DateTime(2032, 2, 29);
            UpominkaControl.PridejUpominku(Nova(den.AddSeconds(-1), "před"));
            UpominkaControl.PridejUpominku(Nova(den, "půlnoc"));
            UpominkaControl.PridejUpominku(Nova(den.AddDays(1).AddSeconds(-1), "poslední"));
            UpominkaControl.PridejUpominku(Nova(den.AddDays(1), "po"));

            Upominka[] upominky = UpominkaControl.NajdiUpominky(1, den);
            // Of the four reminders only those at midnight and at 23:59:59 fall inside the day,
            // and they come back in time order.
            Assert.Equal(new[] { "půlnoc", "poslední" }, Array.ConvertAll(upominky, u => u.Predmet));
            // Employee 2 has no reminders on that day, so the search also filters by employee.
            Assert.Empty(UpominkaControl.NajdiUpominky(2, den));
        }

        [Fact]
        public void ReminderWithoutSubjectIsRefused()
        {
            using (UpominkaDialog dlg = new UpominkaDialog())
            {
                dlg.Show();
                var zpravy = Dialogy.Obsluz(() => Pomoc.Zavri(dlg, DialogResult.OK));
                Assert.Equal(new[] { "CRM - upomínky" }, zpravy);
                // After the refusal the dialog stays open and builds no reminder.
                Assert.True(dlg.Visible);
                Assert.Null(dlg.upominka);
            }
        }
    }
}
