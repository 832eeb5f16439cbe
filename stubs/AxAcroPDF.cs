// Stand-in for Acrobat Reader's ActiveX control (AxAcroPDFLib), which these machines lack:
// it renders nothing and shows the path of the PDF it was given.
namespace AxAcroPDFLib
{
    public class AxAcroPDF : System.Windows.Forms.Label
    {
        public string src
        {
            get { return Text; }
            set { Text = value; }
        }
    }
}
