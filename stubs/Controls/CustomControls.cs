// Stand-in for the host's ReDrawBaseControl library: the custom controls the add-in's forms use.
// The extra properties are stored and otherwise unused.
using System.Drawing;
using System.Windows.Forms;

namespace ReDrawBaseControl
{
    public class TTextBoxBorderRenderStyle
    {
        public Color LineColor { get; set; } = Color.Gray;

        public float LineWidth { get; set; } = 1F;
    }

    public class CustomButton : Button
    {
    }

    public class CustomTextBox : TextBox
    {
        public bool AllowReturn { get; set; }

        public TTextBoxBorderRenderStyle BorderRenderStyle { get; set; } = new TTextBoxBorderRenderStyle();

        public model.enumTBType CheckType { get; set; }

        public Color ModifiableColor { get; set; }

        public Padding TextMargin { get; set; }
    }

    public class CustomCheckBox : CheckBox
    {
        public Color BorderBgColor { get; set; }

        public Color FontColor { get; set; }

        public Image SelImg { get; set; }

        public Image UnSelImg { get; set; }
    }

    public class CustomRadioButton : RadioButton
    {
        public Color BorderBgColor { get; set; }

        public Color FontColor { get; set; }

        public Image SelImg { get; set; }

        public Image UnSelImg { get; set; }
    }

    public class CustomComboBox : ComboBox
    {
    }
}
