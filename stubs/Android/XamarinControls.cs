// Stand-in for the SignaturePad component's resource class (Xamarin.Controls.Resource): the fields the app's
// Resource.designer.cs assigns in UpdateIdValues.
namespace Xamarin.Controls
{
	public partial class Resource
	{
		public partial class Attribute
		{
			/// <summary>
			/// Every int field in these classes starts at 0, and the SignaturePadView array starts
			/// as null until the app assigns it, whereas the library's generated Resource class
			/// gives each field an initial resource value.
			/// </summary>
			public static int captionText;
			public static int captionTextColor;
			public static int captionTextSize;
			public static int clearLabelText;
			public static int clearLabelTextColor;
			public static int clearLabelTextSize;
			public static int signatureLineColor;
			public static int signatureLineSpacing;
			public static int signatureLineWidth;
			public static int signaturePromptText;
			public static int signaturePromptTextColor;
			public static int signaturePromptTextSize;
			public static int strokeColor;
			public static int strokeWidth;
		}

		public partial class Color
		{
			public static int signature_pad_dark_color;
			public static int signature_pad_light_color;
		}

		public partial class Dimension
		{
			public static int signature_pad_font_size;
			public static int signature_pad_line_thickness;
			public static int signature_pad_narrow_spacing;
			public static int signature_pad_wide_spacing;
		}

		public partial class Drawable
		{
			public static int signature_pad_background;
		}

		public partial class Id
		{
			public static int background_image;
			public static int caption;
			public static int clear_label;
			public static int signature_canvas;
			public static int signature_line;
			public static int signature_prompt;
		}

		public partial class Layout
		{
			public static int signature_pad_layout;
		}

		public partial class String
		{
			public static int signature_pad_caption_text;
			public static int signature_pad_clear_label_text;
			public static int signature_pad_prompt_text;
		}

		public partial class Styleable
		{
			public static int[] SignaturePadView;
			public static int SignaturePadView_captionText;
			public static int SignaturePadView_captionTextColor;
			public static int SignaturePadView_captionTextSize;
			public static int SignaturePadView_clearLabelText;
			public static int SignaturePadView_clearLabelTextColor;
			public static int SignaturePadView_clearLabelTextSize;
			public static int SignaturePadView_signatureLineColor;
			public static int SignaturePadView_signatureLineSpacing;
			public static int SignaturePadView_signatureLineWidth;
			public static int SignaturePadView_signaturePromptText;
			public static int SignaturePadView_signaturePromptTextColor;
			public static int SignaturePadView_signaturePromptTextSize;
			public static int SignaturePadView_strokeColor;
			public static int SignaturePadView_strokeWidth;
		}
	}
}
