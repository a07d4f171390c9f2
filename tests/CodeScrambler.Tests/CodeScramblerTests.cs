/*
 * Drives a shown CodeScrambler form through controls looked up by name, checking its title, icon,
 * start-up text and scrambled output. The scramble test checks only the class of each output
 * character, not exact values.
 */
namespace WindowsFormsApplication2.Tests {
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using Xunit;

    public class CodeScramblerTests {
        /// <summary>
        /// Sets adgangskodeFelt, clicks updateButton and returns the Resultat text, so each call
        /// sees the form's current state.
        /// </summary>
        private static string Click(CodeScrambler form, string password) {
            form.Controls["adgangskodeFelt"].Text = password;
            ((Button)form.Controls["updateButton"]).PerformClick();
            return form.Controls["Resultat"].Text;
        }

        [Fact]
        public void StartShowsTitleIconAndVersion() {
            using (CodeScrambler form = new CodeScrambler()) {
                form.Show();
                Assert.Equal("CodeScrambler", form.Text);
                MemoryStream shown = new MemoryStream(), embedded = new MemoryStream();
                form.Icon.Save(shown);
                ((Icon)new ComponentResourceManager(typeof(CodeScrambler)).GetObject("$this.Icon")).Save(embedded);
                // Compares the saved bytes of the form's icon with those of the embedded
                // "$this.Icon" resource.
                Assert.Equal(embedded.ToArray(), shown.ToArray());
                Assert.Equal("CodeScrambler 0.1", form.Controls["Resultat"].Text);
            }
        }

        [Fact]
        public void ScrambleKeepsLengthAndShapeOfEachCharacter() {
            using (CodeScrambler form = new CodeScrambler()) {
                form.Show();
                string result = Click(form, "PaÆs 42w!");
                // For "PaÆs 42w!", P and Æ map to capitals, a, s and w to lowercase, 4 and 2 to
                // digits, and the space and ! to one of !#$%,.@.
                Assert.Matches("^[A-Z][a-z][A-Z][a-z][!#$%,.@][0-9][0-9][a-z][!#$%,.@]$", result);
            }
        }

        [Fact]
        public void EmptyFieldShowsVersionAgain() {
            using (CodeScrambler form = new CodeScrambler()) {
                form.Show();
                Click(form, "abc");
                // Clicking with an empty field after a scramble restores the version text.
                Assert.Equal("CodeScrambler 0.1", Click(form, ""));
            }
        }
    }
}
