using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

namespace Veldanex.Tests
{
    [Collection("Program")]
    public class ProgramTests
    {
        private ProgramFixture program;

        public ProgramTests(ProgramFixture program)
        {
            this.program = program;
        }

        [Fact]
        public void StartsInTheTrayWithTheCategoriesOfTheLibrary()
        {
            List<string> categories = program.Ui(delegate
            {
                List<string> names = new List<string>();
                foreach (ListViewItem item in ProgramFixture.Get<ListView>(program.Main, "menuList").Items)
                {
                    names.Add(item.Text);
                }
                return names;
            });
            Assert.Equal(new string[] { "Favourites", "Applications", "Music", "Movies", "E-mail", "Keyboard keys" }, categories);
            Assert.True(program.Ui(delegate { return program.Main.notifyIcon1.Visible && !program.Main.Visible; }));
        }
    }
}
