#pragma warning disable 1591

namespace CyvoLio
{
	
	/// <summary>
	///  Holder for reference ids.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public  class Resource
	{
		static Resource()
		{
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		
		public static void UpdateIdValues()
		{
			global::Xamarin.Controls.Resource.Attribute.captionText = global::CyvoLio.Resource.Attribute.captionText;
			global::Xamarin.Controls.Resource.Attribute.captionTextColor = global::CyvoLio.Resource.Attribute.captionTextColor;
			global::Xamarin.Controls.Resource.Attribute.captionTextSize = global::CyvoLio.Resource.Attribute.captionTextSize;
			global::Xamarin.Controls.Resource.Attribute.clearLabelText = global::CyvoLio.Resource.Attribute.clearLabelText;
			global::Xamarin.Controls.Resource.Attribute.clearLabelTextColor = global::CyvoLio.Resource.Attribute.clearLabelTextColor;
			global::Xamarin.Controls.Resource.Attribute.clearLabelTextSize = global::CyvoLio.Resource.Attribute.clearLabelTextSize;
			global::Xamarin.Controls.Resource.Attribute.signatureLineColor = global::CyvoLio.Resource.Attribute.signatureLineColor;
			global::Xamarin.Controls.Resource.Attribute.signatureLineSpacing = global::CyvoLio.Resource.Attribute.signatureLineSpacing;
			global::Xamarin.Controls.Resource.Attribute.signatureLineWidth = global::CyvoLio.Resource.Attribute.signatureLineWidth;
			global::Xamarin.Controls.Resource.Attribute.signaturePromptText = global::CyvoLio.Resource.Attribute.signaturePromptText;
			global::Xamarin.Controls.Resource.Attribute.signaturePromptTextColor = global::CyvoLio.Resource.Attribute.signaturePromptTextColor;
			global::Xamarin.Controls.Resource.Attribute.signaturePromptTextSize = global::CyvoLio.Resource.Attribute.signaturePromptTextSize;
			global::Xamarin.Controls.Resource.Attribute.strokeColor = global::CyvoLio.Resource.Attribute.strokeColor;
			global::Xamarin.Controls.Resource.Attribute.strokeWidth = global::CyvoLio.Resource.Attribute.strokeWidth;
			global::Xamarin.Controls.Resource.Color.signature_pad_dark_color = global::CyvoLio.Resource.Color.signature_pad_dark_color;
			global::Xamarin.Controls.Resource.Color.signature_pad_light_color = global::CyvoLio.Resource.Color.signature_pad_light_color;
			global::Xamarin.Controls.Resource.Dimension.signature_pad_font_size = global::CyvoLio.Resource.Dimension.signature_pad_font_size;
			global::Xamarin.Controls.Resource.Dimension.signature_pad_line_thickness = global::CyvoLio.Resource.Dimension.signature_pad_line_thickness;
			global::Xamarin.Controls.Resource.Dimension.signature_pad_narrow_spacing = global::CyvoLio.Resource.Dimension.signature_pad_narrow_spacing;
			global::Xamarin.Controls.Resource.Dimension.signature_pad_wide_spacing = global::CyvoLio.Resource.Dimension.signature_pad_wide_spacing;
			global::Xamarin.Controls.Resource.Drawable.signature_pad_background = global::CyvoLio.Resource.Drawable.signature_pad_background;
			global::Xamarin.Controls.Resource.Id.background_image = global::CyvoLio.Resource.Id.background_image;
			global::Xamarin.Controls.Resource.Id.caption = global::CyvoLio.Resource.Id.caption;
			global::Xamarin.Controls.Resource.Id.clear_label = global::CyvoLio.Resource.Id.clear_label;
			global::Xamarin.Controls.Resource.Id.signature_canvas = global::CyvoLio.Resource.Id.signature_canvas;
			global::Xamarin.Controls.Resource.Id.signature_line = global::CyvoLio.Resource.Id.signature_line;
			global::Xamarin.Controls.Resource.Id.signature_prompt = global::CyvoLio.Resource.Id.signature_prompt;
			global::Xamarin.Controls.Resource.Layout.signature_pad_layout = global::CyvoLio.Resource.Layout.signature_pad_layout;
			global::Xamarin.Controls.Resource.String.signature_pad_caption_text = global::CyvoLio.Resource.String.signature_pad_caption_text;
			global::Xamarin.Controls.Resource.String.signature_pad_clear_label_text = global::CyvoLio.Resource.String.signature_pad_clear_label_text;
			global::Xamarin.Controls.Resource.String.signature_pad_prompt_text = global::CyvoLio.Resource.String.signature_pad_prompt_text;
			global::Xamarin.Controls.Resource.Styleable.SignaturePadView = global::CyvoLio.Resource.Styleable.SignaturePadView;
			global::Xamarin.Controls.Resource.Styleable.SignaturePadView_captionText = global::CyvoLio.Resource.Styleable.SignaturePadView_captionText;
			global::Xamarin.Controls.Resource.Styleable.SignaturePadView_captionTextColor = global::CyvoLio.Resource.Styleable.SignaturePadView_captionTextColor;
			global::Xamarin.Controls.Resource.Styleable.SignaturePadView_captionTextSize = global::CyvoLio.Resource.Styleable.SignaturePadView_captionTextSize;
			global::Xamarin.Controls.Resource.Styleable.SignaturePadView_clearLabelText = global::CyvoLio.Resource.Styleable.SignaturePadView_clearLabelText;
			global::Xamarin.Controls.Resource.Styleable.SignaturePadView_clearLabelTextColor = global::CyvoLio.Resource.Styleable.SignaturePadView_clearLabelTextColor;
			global::Xamarin.Controls.Resource.Styleable.SignaturePadView_clearLabelTextSize = global::CyvoLio.Resource.Styleable.SignaturePadView_clearLabelTextSize;
			global::Xamarin.Controls.Resource.Styleable.SignaturePadView_signatureLineColor = global::CyvoLio.Resource.Styleable.SignaturePadView_signatureLineColor;
			global::Xamarin.Controls.Resource.Styleable.SignaturePadView_signatureLineSpacing = global::CyvoLio.Resource.Styleable.SignaturePadView_signatureLineSpacing;
			global::Xamarin.Controls.Resource.Styleable.SignaturePadView_signatureLineWidth = global::CyvoLio.Resource.Styleable.SignaturePadView_signatureLineWidth;
			global::Xamarin.Controls.Resource.Styleable.SignaturePadView_signaturePromptText = global::CyvoLio.Resource.Styleable.SignaturePadView_signaturePromptText;
			global::Xamarin.Controls.Resource.Styleable.SignaturePadView_signaturePromptTextColor = global::CyvoLio.Resource.Styleable.SignaturePadView_signaturePromptTextColor;
			global::Xamarin.Controls.Resource.Styleable.SignaturePadView_signaturePromptTextSize = global::CyvoLio.Resource.Styleable.SignaturePadView_signaturePromptTextSize;
			global::Xamarin.Controls.Resource.Styleable.SignaturePadView_strokeColor = global::CyvoLio.Resource.Styleable.SignaturePadView_strokeColor;
			global::Xamarin.Controls.Resource.Styleable.SignaturePadView_strokeWidth = global::CyvoLio.Resource.Styleable.SignaturePadView_strokeWidth;
		}
		
		public partial class Attribute
		{
			
			// aapt resource value: 0x7f010005
			public const int captionText = 2130771973;
			
			// aapt resource value: 0x7f010007
			public const int captionTextColor = 2130771975;
			
			// aapt resource value: 0x7f010006
			public const int captionTextSize = 2130771974;
			
			// aapt resource value: 0x7f01000b
			public const int clearLabelText = 2130771979;
			
			// aapt resource value: 0x7f01000d
			public const int clearLabelTextColor = 2130771981;
			
			// aapt resource value: 0x7f01000c
			public const int clearLabelTextSize = 2130771980;
			
			// aapt resource value: 0x7f010002
			public const int signatureLineColor = 2130771970;
			
			// aapt resource value: 0x7f010004
			public const int signatureLineSpacing = 2130771972;
			
			// aapt resource value: 0x7f010003
			public const int signatureLineWidth = 2130771971;
			
			// aapt resource value: 0x7f010008
			public const int signaturePromptText = 2130771976;
			
			// aapt resource value: 0x7f01000a
			public const int signaturePromptTextColor = 2130771978;
			
			// aapt resource value: 0x7f010009
			public const int signaturePromptTextSize = 2130771977;
			
			// aapt resource value: 0x7f010000
			public const int strokeColor = 2130771968;
			
			// aapt resource value: 0x7f010001
			public const int strokeWidth = 2130771969;
			
			static Attribute()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute()
			{
			}
		}
		
		public partial class Color
		{
			
			// aapt resource value: 0x7f050013
			public const int Blue = 2131034131;
			
			// aapt resource value: 0x7f050010
			public const int Green = 2131034128;
			
			// aapt resource value: 0x7f050011
			public const int Orange = 2131034129;
			
			// aapt resource value: 0x7f050005
			public const int White = 2131034117;
			
			// aapt resource value: 0x7f05000f
			public const int Yellow = 2131034127;
			
			// aapt resource value: 0x7f05000a
			public const int bgcolor = 2131034122;
			
			// aapt resource value: 0x7f05000b
			public const int bgcolor2 = 2131034123;
			
			// aapt resource value: 0x7f050009
			public const int bgcolor5 = 2131034121;
			
			// aapt resource value: 0x7f050003
			public const int black = 2131034115;
			
			// aapt resource value: 0x7f050008
			public const int border = 2131034120;
			
			// aapt resource value: 0x7f05000c
			public const int button = 2131034124;
			
			// aapt resource value: 0x7f05000d
			public const int frcolor = 2131034125;
			
			// aapt resource value: 0x7f050006
			public const int gray = 2131034118;
			
			// aapt resource value: 0x7f050002
			public const int listcolor = 2131034114;
			
			// aapt resource value: 0x7f05000e
			public const int red = 2131034126;
			
			// aapt resource value: 0x7f050001
			public const int signature_pad_dark_color = 2131034113;
			
			// aapt resource value: 0x7f050000
			public const int signature_pad_light_color = 2131034112;
			
			// aapt resource value: 0x7f050012
			public const int titlebackgroundcolor = 2131034130;
			
			// aapt resource value: 0x7f050007
			public const int titletextcolor = 2131034119;
			
			// aapt resource value: 0x7f050004
			public const int white = 2131034116;
			
			static Color()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Color()
			{
			}
		}
		
		public partial class Dimension
		{
			
			// aapt resource value: 0x7f060003
			public const int signature_pad_font_size = 2131099651;
			
			// aapt resource value: 0x7f060002
			public const int signature_pad_line_thickness = 2131099650;
			
			// aapt resource value: 0x7f060001
			public const int signature_pad_narrow_spacing = 2131099649;
			
			// aapt resource value: 0x7f060000
			public const int signature_pad_wide_spacing = 2131099648;
			
			static Dimension()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Dimension()
			{
			}
		}
		
		public partial class Drawable
		{
			
			// aapt resource value: 0x7f020000
			public const int Activity_Background = 2130837504;
			
			// aapt resource value: 0x7f020001
			public const int bginner1 = 2130837505;
			
			// aapt resource value: 0x7f020002
			public const int border = 2130837506;
			
			// aapt resource value: 0x7f020003
			public const int buttonbackground = 2130837507;
			
			// aapt resource value: 0x7f020004
			public const int buttonbackground1 = 2130837508;
			
			// aapt resource value: 0x7f020005
			public const int cursor_color = 2130837509;
			
			// aapt resource value: 0x7f020006
			public const int dealerMgmt = 2130837510;
			
			// aapt resource value: 0x7f020007
			public const int dealerMgmt1 = 2130837511;
			
			// aapt resource value: 0x7f02000f
			public const int gps_disabled = 2130837519;
			
			// aapt resource value: 0x7f020008
			public const int Icon = 2130837512;
			
			// aapt resource value: 0x7f020009
			public const int Main = 2130837513;
			
			// aapt resource value: 0x7f02000a
			public const int provider = 2130837514;
			
			// aapt resource value: 0x7f02000b
			public const int reportdashboard = 2130837515;
			
			// aapt resource value: 0x7f02000c
			public const int signature_pad_background = 2130837516;
			
			// aapt resource value: 0x7f02000d
			public const int syncronize = 2130837517;
			
			// aapt resource value: 0x7f02000e
			public const int syncronize1 = 2130837518;
			
			static Drawable()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable()
			{
			}
		}
		
		public partial class Id
		{
			
			// aapt resource value: 0x7f0800e7
			public const int ACCESSORY_item_AccessoryCode = 2131230951;
			
			// aapt resource value: 0x7f0800e8
			public const int ACCESSORY_item_PartName = 2131230952;
			
			// aapt resource value: 0x7f0800e9
			public const int ACCESSORY_item_Quantity = 2131230953;
			
			// aapt resource value: 0x7f0800ea
			public const int ACCESSORY_item_TicketId = 2131230954;
			
			// aapt resource value: 0x7f0800eb
			public const int APPERANCELIST_edittext_SearchApperance = 2131230955;
			
			// aapt resource value: 0x7f0800ec
			public const int APPERANCELIST_listview_ApperanceName = 2131230956;
			
			// aapt resource value: 0x7f0800ed
			public const int APPERANCE_item_AccessoryCode = 2131230957;
			
			// aapt resource value: 0x7f0800ee
			public const int APPERANCE_item_TechinicanCode = 2131230958;
			
			// aapt resource value: 0x7f0800ef
			public const int APPERANCE_item_TechinicanName = 2131230959;
			
			// aapt resource value: 0x7f080084
			public const int AccessoriesCode_row = 2131230852;
			
			// aapt resource value: 0x7f080083
			public const int AccessoriesName_row = 2131230851;
			
			// aapt resource value: 0x7f080081
			public const int AccessoryCode_row = 2131230849;
			
			// aapt resource value: 0x7f08007f
			public const int AccessoryName_row = 2131230847;
			
			// aapt resource value: 0x7f080080
			public const int AccessoryQuantity_row = 2131230848;
			
			// aapt resource value: 0x7f080082
			public const int AccessoryTicketId_row = 2131230850;
			
			// aapt resource value: 0x7f080087
			public const int ApperanceCode_row = 2131230855;
			
			// aapt resource value: 0x7f080085
			public const int ApperanceName_row = 2131230853;
			
			// aapt resource value: 0x7f080086
			public const int ApperanceStatus_row = 2131230854;
			
			// aapt resource value: 0x7f080088
			public const int ApperanceTicketId_row = 2131230856;
			
			// aapt resource value: 0x7f08002d
			public const int AutoCompleteModelCode = 2131230765;
			
			// aapt resource value: 0x7f08006c
			public const int BarCodePcb = 2131230828;
			
			// aapt resource value: 0x7f0800b7
			public const int Compressor1 = 2131230903;
			
			// aapt resource value: 0x7f0800b8
			public const int Compressor3 = 2131230904;
			
			// aapt resource value: 0x7f08008c
			public const int DashboardArea = 2131230860;
			
			// aapt resource value: 0x7f08008d
			public const int DashboardDescription_row = 2131230861;
			
			// aapt resource value: 0x7f08008a
			public const int DashboardMetalid_row = 2131230858;
			
			// aapt resource value: 0x7f08008b
			public const int DashboardOutlet_row = 2131230859;
			
			// aapt resource value: 0x7f080089
			public const int DashboardTicketid_row = 2131230857;
			
			// aapt resource value: 0x7f080005
			public const int DateTextView = 2131230725;
			
			// aapt resource value: 0x7f08003e
			public const int EditTextChangeInMetalTag = 2131230782;
			
			// aapt resource value: 0x7f080046
			public const int EditTextRemark = 2131230790;
			
			// aapt resource value: 0x7f080040
			public const int EditTextSupplierSerialNumber = 2131230784;
			
			// aapt resource value: 0x7f080042
			public const int EditTextUnitCode = 2131230786;
			
			// aapt resource value: 0x7f080044
			public const int EditTextUnitName = 2131230788;
			
			// aapt resource value: 0x7f0800b9
			public const int NewCompressoreditText = 2131230905;
			
			// aapt resource value: 0x7f0800ba
			public const int OldCompressor3 = 2131230906;
			
			// aapt resource value: 0x7f0800bb
			public const int OldCompressoreditText = 2131230907;
			
			// aapt resource value: 0x7f0800f0
			public const int PARTENTRY_edittext_Quantity = 2131230960;
			
			// aapt resource value: 0x7f0800f1
			public const int PARTENTRY_spiner_PartName = 2131230961;
			
			// aapt resource value: 0x7f0800f2
			public const int PARTLIST_edittext_SearchPartName = 2131230962;
			
			// aapt resource value: 0x7f0800f3
			public const int PARTLIST_item_AccessoryCode = 2131230963;
			
			// aapt resource value: 0x7f0800f4
			public const int PARTLIST_item_PartName = 2131230964;
			
			// aapt resource value: 0x7f0800f5
			public const int PARTLIST_listview_PartName = 2131230965;
			
			// aapt resource value: 0x7f0800f6
			public const int TECHNICALDETAIL_button_AddImage = 2131230966;
			
			// aapt resource value: 0x7f0800f7
			public const int TECHNICALDETAIL_button_Appearance = 2131230967;
			
			// aapt resource value: 0x7f0800f8
			public const int TECHNICALDETAIL_button_PartUsed = 2131230968;
			
			// aapt resource value: 0x7f0800f9
			public const int TECHNICALDETAIL_edittext_GasVolume = 2131230969;
			
			// aapt resource value: 0x7f0800fa
			public const int TECHNICALDETAIL_edittext_InSpec = 2131230970;
			
			// aapt resource value: 0x7f0800fb
			public const int TECHNICALDETAIL_edittext_InspectRatio = 2131230971;
			
			// aapt resource value: 0x7f0800fc
			public const int TECHNICALDETAIL_edittext_InspectSyrup = 2131230972;
			
			// aapt resource value: 0x7f0800fd
			public const int TECHNICALDETAIL_edittext_InspectSyrupAge = 2131230973;
			
			// aapt resource value: 0x7f0800fe
			public const int TECHNICALDETAIL_edittext_Lat = 2131230974;
			
			// aapt resource value: 0x7f0800ff
			public const int TECHNICALDETAIL_edittext_Long = 2131230975;
			
			// aapt resource value: 0x7f080100
			public const int TECHNICALDETAIL_edittext_NewCom = 2131230976;
			
			// aapt resource value: 0x7f080101
			public const int TECHNICALDETAIL_edittext_OldCom = 2131230977;
			
			// aapt resource value: 0x7f080102
			public const int TECHNICALDETAIL_edittext_Temprature = 2131230978;
			
			// aapt resource value: 0x7f080103
			public const int TECHNICALDETAIL_edittext_Tested = 2131230979;
			
			// aapt resource value: 0x7f080104
			public const int TECHNICALDETAIL_edittext_TestedRatio = 2131230980;
			
			// aapt resource value: 0x7f080105
			public const int TECHNICALDETAIL_edittext_TestedSyrup = 2131230981;
			
			// aapt resource value: 0x7f080106
			public const int TECHNICALDETAIL_edittext_TestedSyrupAge = 2131230982;
			
			// aapt resource value: 0x7f080107
			public const int TECHNICALDETAIL_edittext_pressure = 2131230983;
			
			// aapt resource value: 0x7f080108
			public const int TECHNICALDETAIL_edittext_remark = 2131230984;
			
			// aapt resource value: 0x7f080109
			public const int TECHNICALDETAIL_iconEditText_Weightage = 2131230985;
			
			// aapt resource value: 0x7f08010a
			public const int TECHNICALDETAIL_iconbutton_Save = 2131230986;
			
			// aapt resource value: 0x7f08010b
			public const int TECHNICALDETAIL_listview_PartDetail = 2131230987;
			
			// aapt resource value: 0x7f08010c
			public const int TECHNICALDETAIL_spiner_Alkalinity = 2131230988;
			
			// aapt resource value: 0x7f08010d
			public const int TECHNICALDETAIL_spiner_Chlorine = 2131230989;
			
			// aapt resource value: 0x7f08010e
			public const int TECHNICALDETAIL_spiner_Degree = 2131230990;
			
			// aapt resource value: 0x7f08010f
			public const int TECHNICALDETAIL_spiner_Sensory = 2131230991;
			
			// aapt resource value: 0x7f080110
			public const int TECHNICALDETAIL_spiner_Water = 2131230992;
			
			// aapt resource value: 0x7f080090
			public const int TicketCount_row = 2131230864;
			
			// aapt resource value: 0x7f080008
			public const int WorkOrderTypeID = 2131230728;
			
			// aapt resource value: 0x7f080111
			public const int ageingandwise_date = 2131230993;
			
			// aapt resource value: 0x7f080112
			public const int ageingandwise_pendings1 = 2131230994;
			
			// aapt resource value: 0x7f080113
			public const int ageingandwise_pendings2 = 2131230995;
			
			// aapt resource value: 0x7f080114
			public const int ageingandwise_pendings3 = 2131230996;
			
			// aapt resource value: 0x7f080115
			public const int ageingandwise_pendings4 = 2131230997;
			
			// aapt resource value: 0x7f080116
			public const int ageingandwise_slab1 = 2131230998;
			
			// aapt resource value: 0x7f080117
			public const int ageingandwise_slab2 = 2131230999;
			
			// aapt resource value: 0x7f080118
			public const int ageingandwise_slab3 = 2131231000;
			
			// aapt resource value: 0x7f080119
			public const int ageingandwise_slab4 = 2131231001;
			
			// aapt resource value: 0x7f08011a
			public const int altAdd = 2131231002;
			
			// aapt resource value: 0x7f08011b
			public const int altArea = 2131231003;
			
			// aapt resource value: 0x7f08011c
			public const int altBarcode = 2131231004;
			
			// aapt resource value: 0x7f08011d
			public const int altDate = 2131231005;
			
			// aapt resource value: 0x7f08011e
			public const int altMTag = 2131231006;
			
			// aapt resource value: 0x7f08011f
			public const int altName = 2131231007;
			
			// aapt resource value: 0x7f080120
			public const int appearance_item_Status = 2131231008;
			
			// aapt resource value: 0x7f08006a
			public const int area = 2131230826;
			
			// aapt resource value: 0x7f08009d
			public const int background_image = 2131230877;
			
			// aapt resource value: 0x7f08008e
			public const int barcode_row = 2131230862;
			
			// aapt resource value: 0x7f0800bc
			public const int btnAPPearances = 2131230908;
			
			// aapt resource value: 0x7f0800c5
			public const int btnAddImage = 2131230917;
			
			// aapt resource value: 0x7f080064
			public const int btnArea = 2131230820;
			
			// aapt resource value: 0x7f0800e6
			public const int btnCancel = 2131230950;
			
			// aapt resource value: 0x7f08007c
			public const int btnClickImage1 = 2131230844;
			
			// aapt resource value: 0x7f0800e4
			public const int btnForgotPassword = 2131230948;
			
			// aapt resource value: 0x7f080121
			public const int btnGPS = 2131231009;
			
			// aapt resource value: 0x7f0800c0
			public const int btnImage = 2131230912;
			
			// aapt resource value: 0x7f0800c1
			public const int btnImage1 = 2131230913;
			
			// aapt resource value: 0x7f0800c2
			public const int btnImage2 = 2131230914;
			
			// aapt resource value: 0x7f0800c3
			public const int btnImage3 = 2131230915;
			
			// aapt resource value: 0x7f0800c4
			public const int btnImage4 = 2131230916;
			
			// aapt resource value: 0x7f0800e5
			public const int btnLogon = 2131230949;
			
			// aapt resource value: 0x7f0800da
			public const int btnPartName = 2131230938;
			
			// aapt resource value: 0x7f0800be
			public const int btnPartUsed = 2131230910;
			
			// aapt resource value: 0x7f0800d3
			public const int btnPrimaryReason = 2131230931;
			
			// aapt resource value: 0x7f080094
			public const int btnReportgenerate = 2131230868;
			
			// aapt resource value: 0x7f080048
			public const int btnSave = 2131230792;
			
			// aapt resource value: 0x7f0800d4
			public const int btnSecondaryReason = 2131230932;
			
			// aapt resource value: 0x7f080061
			public const int btnSubmitt = 2131230817;
			
			// aapt resource value: 0x7f080062
			public const int btnTechnicianFeedBack = 2131230818;
			
			// aapt resource value: 0x7f0800a6
			public const int btntechinicianApprove = 2131230886;
			
			// aapt resource value: 0x7f0800c8
			public const int btntechinicianGPS = 2131230920;
			
			// aapt resource value: 0x7f0800c9
			public const int btntechinicianSave = 2131230921;
			
			// aapt resource value: 0x7f0800a5
			public const int btntechinicianStart = 2131230885;
			
			// aapt resource value: 0x7f080122
			public const int buttonExit = 2131231010;
			
			// aapt resource value: 0x7f080075
			public const int buttonFirstGroup = 2131230837;
			
			// aapt resource value: 0x7f08007b
			public const int buttonFirstGroup1 = 2131230843;
			
			// aapt resource value: 0x7f080123
			public const int buttonForgetPassword = 2131231011;
			
			// aapt resource value: 0x7f080070
			public const int buttonGroup1 = 2131230832;
			
			// aapt resource value: 0x7f08006f
			public const int buttonLeftGroup1 = 2131230831;
			
			// aapt resource value: 0x7f080124
			public const int buttonLogin = 2131231012;
			
			// aapt resource value: 0x7f080072
			public const int buttonReport = 2131230834;
			
			// aapt resource value: 0x7f080074
			public const int buttonRightGroup1 = 2131230836;
			
			// aapt resource value: 0x7f08009f
			public const int caption = 2131230879;
			
			// aapt resource value: 0x7f0800a2
			public const int clear_label = 2131230882;
			
			// aapt resource value: 0x7f08000a
			public const int days = 2131230730;
			
			// aapt resource value: 0x7f08000b
			public const int days_tab1 = 2131230731;
			
			// aapt resource value: 0x7f08000c
			public const int days_tab2 = 2131230732;
			
			// aapt resource value: 0x7f08000d
			public const int days_tab3 = 2131230733;
			
			// aapt resource value: 0x7f08000e
			public const int days_tab4 = 2131230734;
			
			// aapt resource value: 0x7f08001a
			public const int editAssetId = 2131230746;
			
			// aapt resource value: 0x7f08009b
			public const int editComplete = 2131230875;
			
			// aapt resource value: 0x7f080125
			public const int editDate = 2131231013;
			
			// aapt resource value: 0x7f08009a
			public const int editPending = 2131230874;
			
			// aapt resource value: 0x7f080126
			public const int editPendingCall = 2131231014;
			
			// aapt resource value: 0x7f08009c
			public const int editRecordStilltobesent = 2131230876;
			
			// aapt resource value: 0x7f080099
			public const int editStatuswiserecordFail = 2131230873;
			
			// aapt resource value: 0x7f08005c
			public const int editTextAddress = 2131230812;
			
			// aapt resource value: 0x7f08001c
			public const int editTextAssetBarcode = 2131230748;
			
			// aapt resource value: 0x7f08002c
			public const int editTextAssetID = 2131230764;
			
			// aapt resource value: 0x7f08001e
			public const int editTextAssetModelCode = 2131230750;
			
			// aapt resource value: 0x7f080026
			public const int editTextAssetStatus = 2131230758;
			
			// aapt resource value: 0x7f080038
			public const int editTextBarCode = 2131230776;
			
			// aapt resource value: 0x7f080093
			public const int editTextCalenderToDate = 2131230867;
			
			// aapt resource value: 0x7f080092
			public const int editTextCalenderfromDate = 2131230866;
			
			// aapt resource value: 0x7f0800cc
			public const int editTextCallinDateTime = 2131230924;
			
			// aapt resource value: 0x7f080060
			public const int editTextContact = 2131230816;
			
			// aapt resource value: 0x7f08004f
			public const int editTextContactNo = 2131230799;
			
			// aapt resource value: 0x7f08004e
			public const int editTextCustomerAdd = 2131230798;
			
			// aapt resource value: 0x7f08004d
			public const int editTextCustomerCity = 2131230797;
			
			// aapt resource value: 0x7f08004c
			public const int editTextCustomerName = 2131230796;
			
			// aapt resource value: 0x7f08004b
			public const int editTextCustomercode = 2131230795;
			
			// aapt resource value: 0x7f080027
			public const int editTextEquipmentDescription = 2131230759;
			
			// aapt resource value: 0x7f080024
			public const int editTextEquipmentGroup = 2131230756;
			
			// aapt resource value: 0x7f080032
			public const int editTextEquipmentName = 2131230770;
			
			// aapt resource value: 0x7f0800af
			public const int editTextGasVolume = 2131230895;
			
			// aapt resource value: 0x7f080028
			public const int editTextGraphics = 2131230760;
			
			// aapt resource value: 0x7f0800c6
			public const int editTextLat = 2131230918;
			
			// aapt resource value: 0x7f0800c7
			public const int editTextLong = 2131230919;
			
			// aapt resource value: 0x7f080021
			public const int editTextMetalTag = 2131230753;
			
			// aapt resource value: 0x7f08003c
			public const int editTextMetalTagNumber = 2131230780;
			
			// aapt resource value: 0x7f080022
			public const int editTextModelDescription = 2131230754;
			
			// aapt resource value: 0x7f080058
			public const int editTextName = 2131230808;
			
			// aapt resource value: 0x7f0800d6
			public const int editTextOTP = 2131230934;
			
			// aapt resource value: 0x7f0800d9
			public const int editTextOTPView = 2131230937;
			
			// aapt resource value: 0x7f080051
			public const int editTextOutletMismatch = 2131230801;
			
			// aapt resource value: 0x7f0800d2
			public const int editTextOwner = 2131230930;
			
			// aapt resource value: 0x7f0800db
			public const int editTextPartQty = 2131230939;
			
			// aapt resource value: 0x7f0800e2
			public const int editTextPassword = 2131230946;
			
			// aapt resource value: 0x7f080063
			public const int editTextPendingCallCount = 2131230819;
			
			// aapt resource value: 0x7f080029
			public const int editTextRemark = 2131230761;
			
			// aapt resource value: 0x7f080023
			public const int editTextSerialNo = 2131230755;
			
			// aapt resource value: 0x7f080053
			public const int editTextServLocAdd = 2131230803;
			
			// aapt resource value: 0x7f080054
			public const int editTextServLocCity = 2131230804;
			
			// aapt resource value: 0x7f080055
			public const int editTextServLocContactNo = 2131230805;
			
			// aapt resource value: 0x7f080052
			public const int editTextServLocName = 2131230802;
			
			// aapt resource value: 0x7f0800cd
			public const int editTextStatus = 2131230925;
			
			// aapt resource value: 0x7f080067
			public const int editTextTechnicianDate = 2131230823;
			
			// aapt resource value: 0x7f0800b1
			public const int editTextTested = 2131230897;
			
			// aapt resource value: 0x7f0800a8
			public const int editTextTestedRatio = 2131230888;
			
			// aapt resource value: 0x7f0800aa
			public const int editTextTestedSyrup = 2131230890;
			
			// aapt resource value: 0x7f0800ac
			public const int editTextTestedSyrupAge = 2131230892;
			
			// aapt resource value: 0x7f080050
			public const int editTextUpdatedContactNo = 2131230800;
			
			// aapt resource value: 0x7f0800e0
			public const int editTextUsername = 2131230944;
			
			// aapt resource value: 0x7f080036
			public const int editTextWarrantyExpiryDate = 2131230774;
			
			// aapt resource value: 0x7f0800bd
			public const int editTextWeightage = 2131230909;
			
			// aapt resource value: 0x7f080020
			public const int editTextWorrantyExpiry = 2131230752;
			
			// aapt resource value: 0x7f080025
			public const int editTextYear = 2131230757;
			
			// aapt resource value: 0x7f0800ce
			public const int editTextbarcode = 2131230926;
			
			// aapt resource value: 0x7f0800cf
			public const int editTextmetal = 2131230927;
			
			// aapt resource value: 0x7f0800ae
			public const int editTextpressure = 2131230894;
			
			// aapt resource value: 0x7f0800cb
			public const int editTicketWorkOrderType = 2131230923;
			
			// aapt resource value: 0x7f080098
			public const int editTotalRecordSent = 2131230872;
			
			// aapt resource value: 0x7f080127
			public const int editWorkOrderType = 2131231015;
			
			// aapt resource value: 0x7f080128
			public const int editsearchcase = 2131231016;
			
			// aapt resource value: 0x7f080034
			public const int edittextAssetStatus = 2131230772;
			
			// aapt resource value: 0x7f08002a
			public const int edittextCaseNo = 2131230762;
			
			// aapt resource value: 0x7f08003a
			public const int edittextChangeInBarCode = 2131230778;
			
			// aapt resource value: 0x7f08005a
			public const int edittextCity = 2131230810;
			
			// aapt resource value: 0x7f080056
			public const int edittextCustCaseNo = 2131230806;
			
			// aapt resource value: 0x7f08004a
			public const int edittextCustomerType = 2131230794;
			
			// aapt resource value: 0x7f080030
			public const int edittextEquipmentGroupCode = 2131230768;
			
			// aapt resource value: 0x7f0800b0
			public const int edittextInSpec = 2131230896;
			
			// aapt resource value: 0x7f0800a7
			public const int edittextInspectRatio = 2131230887;
			
			// aapt resource value: 0x7f0800a9
			public const int edittextInspectSyrup = 2131230889;
			
			// aapt resource value: 0x7f0800ab
			public const int edittextInspectSyrupAge = 2131230891;
			
			// aapt resource value: 0x7f080129
			public const int edittextSearchName = 2131231017;
			
			// aapt resource value: 0x7f08005e
			public const int edittextServiceLocation = 2131230814;
			
			// aapt resource value: 0x7f0800ad
			public const int edittextTemprature = 2131230893;
			
			// aapt resource value: 0x7f08012a
			public const int edittextbarcode = 2131231018;
			
			// aapt resource value: 0x7f08012b
			public const int edittextmetal = 2131231019;
			
			// aapt resource value: 0x7f08007d
			public const int imageViewClicked1 = 2131230845;
			
			// aapt resource value: 0x7f08012c
			public const int imgReport = 2131231020;
			
			// aapt resource value: 0x7f08012d
			public const int imgSync = 2131231021;
			
			// aapt resource value: 0x7f08012e
			public const int imgSyncM = 2131231022;
			
			// aapt resource value: 0x7f080071
			public const int imgbtnDealer = 2131230833;
			
			// aapt resource value: 0x7f08007a
			public const int imgbtnDealer1 = 2131230842;
			
			// aapt resource value: 0x7f080073
			public const int imgbtnReport = 2131230835;
			
			// aapt resource value: 0x7f080076
			public const int imgbtnSyncronize = 2131230838;
			
			// aapt resource value: 0x7f080077
			public const int imgbtnSyncronize1 = 2131230839;
			
			// aapt resource value: 0x7f080066
			public const int inputSearch = 2131230822;
			
			// aapt resource value: 0x7f080015
			public const int inputSearchAccessories = 2131230741;
			
			// aapt resource value: 0x7f0800d7
			public const int inputSearchAppearance = 2131230935;
			
			// aapt resource value: 0x7f08012f
			public const int input_date = 2131231023;
			
			// aapt resource value: 0x7f080130
			public const int input_pendingcall = 2131231024;
			
			// aapt resource value: 0x7f080131
			public const int input_search = 2131231025;
			
			// aapt resource value: 0x7f080001
			public const int linearLayout1 = 2131230721;
			
			// aapt resource value: 0x7f080003
			public const int linearLayout2 = 2131230723;
			
			// aapt resource value: 0x7f080006
			public const int linearLayout3 = 2131230726;
			
			// aapt resource value: 0x7f080014
			public const int linearLayout4 = 2131230740;
			
			// aapt resource value: 0x7f0800e1
			public const int linearLayout5 = 2131230945;
			
			// aapt resource value: 0x7f0800e3
			public const int linearLayout6 = 2131230947;
			
			// aapt resource value: 0x7f0800de
			public const int linearLayout7 = 2131230942;
			
			// aapt resource value: 0x7f080078
			public const int linearLayout91 = 2131230840;
			
			// aapt resource value: 0x7f080132
			public const int listSearchName = 2131231026;
			
			// aapt resource value: 0x7f080133
			public const int lnlLayMaster = 2131231027;
			
			// aapt resource value: 0x7f080017
			public const int lstAccessories = 2131230743;
			
			// aapt resource value: 0x7f0800d8
			public const int lstApperance = 2131230936;
			
			// aapt resource value: 0x7f080097
			public const int lstAreaCount = 2131230871;
			
			// aapt resource value: 0x7f0800bf
			public const int lstPartDetail = 2131230911;
			
			// aapt resource value: 0x7f080134
			public const int lstPartName = 2131231028;
			
			// aapt resource value: 0x7f080135
			public const int lstSurvey = 2131231029;
			
			// aapt resource value: 0x7f08006d
			public const int lstTicket = 2131230829;
			
			// aapt resource value: 0x7f080000
			public const int main = 2131230720;
			
			// aapt resource value: 0x7f080136
			public const int nextButton = 2131231030;
			
			// aapt resource value: 0x7f08007e
			public const int pager = 2131230846;
			
			// aapt resource value: 0x7f08000f
			public const int pending_tab1 = 2131230735;
			
			// aapt resource value: 0x7f080010
			public const int pending_tab2 = 2131230736;
			
			// aapt resource value: 0x7f080011
			public const int pending_tab3 = 2131230737;
			
			// aapt resource value: 0x7f080012
			public const int pending_tab4 = 2131230738;
			
			// aapt resource value: 0x7f080009
			public const int searchButton = 2131230729;
			
			// aapt resource value: 0x7f080137
			public const int searchText = 2131231031;
			
			// aapt resource value: 0x7f080018
			public const int shAssetDetail = 2131230744;
			
			// aapt resource value: 0x7f080049
			public const int shCustomerDetail = 2131230793;
			
			// aapt resource value: 0x7f080138
			public const int shRetailerMsg = 2131231032;
			
			// aapt resource value: 0x7f080091
			public const int shSalesmanMsg = 2131230865;
			
			// aapt resource value: 0x7f0800ca
			public const int shTicketDetail = 2131230922;
			
			// aapt resource value: 0x7f080013
			public const int shDORREZODashBoardmsg = 2131230739;
			
			// aapt resource value: 0x7f0800dc
			public const int shDORREZODashBoardmsgArea = 2131230940;
			
			// aapt resource value: 0x7f0800a4
			public const int signImage = 2131230884;
			
			// aapt resource value: 0x7f0800a3
			public const int signatureView = 2131230883;
			
			// aapt resource value: 0x7f08009e
			public const int signature_canvas = 2131230878;
			
			// aapt resource value: 0x7f0800a0
			public const int signature_line = 2131230880;
			
			// aapt resource value: 0x7f0800a1
			public const int signature_prompt = 2131230881;
			
			// aapt resource value: 0x7f080139
			public const int spType = 2131231033;
			
			// aapt resource value: 0x7f0800b6
			public const int spinnerAlkalinity = 2131230902;
			
			// aapt resource value: 0x7f0800d5
			public const int spinnerCaseSolved = 2131230933;
			
			// aapt resource value: 0x7f0800b5
			public const int spinnerChlorine = 2131230901;
			
			// aapt resource value: 0x7f0800b3
			public const int spinnerDegree = 2131230899;
			
			// aapt resource value: 0x7f0800b4
			public const int spinnerSensory = 2131230900;
			
			// aapt resource value: 0x7f0800d1
			public const int spinnerSubStatus = 2131230929;
			
			// aapt resource value: 0x7f080065
			public const int spinnerTechnicianType = 2131230821;
			
			// aapt resource value: 0x7f0800b2
			public const int spinnerWater = 2131230898;
			
			// aapt resource value: 0x7f080047
			public const int spinnerWorkOrderType = 2131230791;
			
			// aapt resource value: 0x7f0800d0
			public const int spinnerWorkStatus = 2131230928;
			
			// aapt resource value: 0x7f0800dd
			public const int textV = 2131230941;
			
			// aapt resource value: 0x7f08013a
			public const int textView4 = 2131231034;
			
			// aapt resource value: 0x7f08013b
			public const int textView5 = 2131231035;
			
			// aapt resource value: 0x7f08005b
			public const int textViewAddress = 2131230811;
			
			// aapt resource value: 0x7f0800df
			public const int textViewAppNameVersion = 2131230943;
			
			// aapt resource value: 0x7f080007
			public const int textViewAssetId = 2131230727;
			
			// aapt resource value: 0x7f080033
			public const int textViewAssetStatus = 2131230771;
			
			// aapt resource value: 0x7f080037
			public const int textViewBarCode = 2131230775;
			
			// aapt resource value: 0x7f080016
			public const int textViewBrand = 2131230742;
			
			// aapt resource value: 0x7f080004
			public const int textViewCaseNo = 2131230724;
			
			// aapt resource value: 0x7f080039
			public const int textViewChangeInBarCode = 2131230777;
			
			// aapt resource value: 0x7f08003d
			public const int textViewChangeInMetalTag = 2131230781;
			
			// aapt resource value: 0x7f080059
			public const int textViewCity = 2131230809;
			
			// aapt resource value: 0x7f08005f
			public const int textViewContact = 2131230815;
			
			// aapt resource value: 0x7f08002f
			public const int textViewEquipmentGroupCode = 2131230767;
			
			// aapt resource value: 0x7f080031
			public const int textViewEquipmentNumber = 2131230769;
			
			// aapt resource value: 0x7f080068
			public const int textViewItemCode = 2131230824;
			
			// aapt resource value: 0x7f080069
			public const int textViewItemCodedis = 2131230825;
			
			// aapt resource value: 0x7f08006b
			public const int textViewItemPcb = 2131230827;
			
			// aapt resource value: 0x7f08003b
			public const int textViewMetalTagNumber = 2131230779;
			
			// aapt resource value: 0x7f08002b
			public const int textViewModelCode = 2131230763;
			
			// aapt resource value: 0x7f08002e
			public const int textViewModelDescription = 2131230766;
			
			// aapt resource value: 0x7f080057
			public const int textViewName = 2131230807;
			
			// aapt resource value: 0x7f08001d
			public const int textViewNoOfSalesPerson = 2131230749;
			
			// aapt resource value: 0x7f08001f
			public const int textViewPopulation = 2131230751;
			
			// aapt resource value: 0x7f080045
			public const int textViewRemark = 2131230789;
			
			// aapt resource value: 0x7f08005d
			public const int textViewServiceLocation = 2131230813;
			
			// aapt resource value: 0x7f08003f
			public const int textViewSupplierSerialNumber = 2131230783;
			
			// aapt resource value: 0x7f080041
			public const int textViewUnitCode = 2131230785;
			
			// aapt resource value: 0x7f080043
			public const int textViewUnitName = 2131230787;
			
			// aapt resource value: 0x7f080035
			public const int textViewWarrantyExpiryDate = 2131230773;
			
			// aapt resource value: 0x7f08006e
			public const int textViewWindowtitle = 2131230830;
			
			// aapt resource value: 0x7f080019
			public const int textViewdealerTown = 2131230745;
			
			// aapt resource value: 0x7f08001b
			public const int textViewgodownLocation = 2131230747;
			
			// aapt resource value: 0x7f080079
			public const int textViewserver = 2131230841;
			
			// aapt resource value: 0x7f08013c
			public const int textctrspinnerbooster = 2131231036;
			
			// aapt resource value: 0x7f08013d
			public const int textctrspinnerboostercode = 2131231037;
			
			// aapt resource value: 0x7f08008f
			public const int ticketArea_row = 2131230863;
			
			// aapt resource value: 0x7f08013e
			public const int tvArea = 2131231038;
			
			// aapt resource value: 0x7f08013f
			public const int txtAppNameVersion = 2131231039;
			
			// aapt resource value: 0x7f080140
			public const int txtDate = 2131231040;
			
			// aapt resource value: 0x7f080141
			public const int txtDate1 = 2131231041;
			
			// aapt resource value: 0x7f080142
			public const int txtDealerName = 2131231042;
			
			// aapt resource value: 0x7f080143
			public const int txtLocation = 2131231043;
			
			// aapt resource value: 0x7f080096
			public const int txtViewDate = 2131230870;
			
			// aapt resource value: 0x7f080095
			public const int txtViewVendorName = 2131230869;
			
			// aapt resource value: 0x7f080144
			public const int txtWindowtitle = 2131231044;
			
			// aapt resource value: 0x7f080002
			public const int txtticketinfo = 2131230722;
			
			// aapt resource value: 0x7f080145
			public const int workorder = 2131231045;

            static Id()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id()
			{
			}
		}
		
		public partial class Layout
		{
			
			// aapt resource value: 0x7f030022
			public const int AddTicketCustomerDetails = 2130903074;
			
			// aapt resource value: 0x7f030000
			public const int AgeingReport = 2130903040;
			
			// aapt resource value: 0x7f030001
			public const int areadialogue = 2130903041;
			
			// aapt resource value: 0x7f030023
			public const int AssetDetail = 2130903075;
			
			// aapt resource value: 0x7f030024
			public const int AssetOutList = 2130903076;
			
			// aapt resource value: 0x7f030002
			public const int AssetsDetail = 2130903042;
			
			// aapt resource value: 0x7f030003
			public const int CreateTicketMobile = 2130903043;
			
			// aapt resource value: 0x7f030025
			public const int CreateWorkOrder = 2130903077;
			
			// aapt resource value: 0x7f030004
			public const int CustomerDetail = 2130903044;
			
			// aapt resource value: 0x7f030005
			public const int CustomerDetailView = 2130903045;
			
			// aapt resource value: 0x7f030006
			public const int Dashboard = 2130903046;
			
			// aapt resource value: 0x7f030026
			public const int Dealer = 2130903078;
			
			// aapt resource value: 0x7f030007
			public const int dealerMain = 2130903047;
			
			// aapt resource value: 0x7f030008
			public const int dealerMain_Tab = 2130903048;
			
			// aapt resource value: 0x7f030027
			public const int fragmentlayoutnew = 2130903079;
			
			// aapt resource value: 0x7f030009
			public const int ImagePhoto1 = 2130903049;
			
			// aapt resource value: 0x7f03000a
			public const int ImagePhotoNew = 2130903050;
			
			// aapt resource value: 0x7f030028
			public const int LayoutTabDashboard = 2130903080;
			
			// aapt resource value: 0x7f03000b
			public const int listitem = 2130903051;
			
			// aapt resource value: 0x7f03000c
			public const int Main = 2130903052;
			
			// aapt resource value: 0x7f03000d
			public const int MasterTab = 2130903053;
			
			// aapt resource value: 0x7f030029
			public const int NoticeView = 2130903081;
			
			// aapt resource value: 0x7f03002a
			public const int NoticeView1 = 2130903082;
			
			// aapt resource value: 0x7f03002b
			public const int ReasonCode = 2130903083;
			
			// aapt resource value: 0x7f03000e
			public const int recoedViewAccessorysMaster = 2130903054;
			
			// aapt resource value: 0x7f03000f
			public const int recordViewAccessoriesUpdate = 2130903055;
			
			// aapt resource value: 0x7f030010
			public const int recordViewApperanceUpdate = 2130903056;
			
			// aapt resource value: 0x7f030011
			public const int recordViewDashboard = 2130903057;
			
			// aapt resource value: 0x7f030012
			public const int recordViewReportCount = 2130903058;
			
			// aapt resource value: 0x7f030013
			public const int ReportSummary = 2130903059;
			
			// aapt resource value: 0x7f03002c
			public const int SearchListView = 2130903084;
			
			// aapt resource value: 0x7f03002d
			public const int SearchSurveyListItem = 2130903085;
			
			// aapt resource value: 0x7f03002e
			public const int SecReasonCode = 2130903086;
			
			// aapt resource value: 0x7f030014
			public const int signature_pad_layout = 2130903060;
			
			// aapt resource value: 0x7f030015
			public const int signaturepad = 2130903061;
			
			// aapt resource value: 0x7f03002f
			public const int SurveyListItem_NewResol = 2130903087;
			
			// aapt resource value: 0x7f030016
			public const int Tab = 2130903062;
			
			// aapt resource value: 0x7f030030
			public const int TechnicalDetailEntry = 2130903088;
			
			// aapt resource value: 0x7f030017
			public const int TechnicalDetails = 2130903063;
			
			// aapt resource value: 0x7f030018
			public const int TechnicalEntry2 = 2130903064;
			
			// aapt resource value: 0x7f030019
			public const int TechnicalTab = 2130903065;
			
			// aapt resource value: 0x7f030031
			public const int ticketapperanceentry = 2130903089;
			
			// aapt resource value: 0x7f030032
			public const int ticketapperanceentryitem = 2130903090;
			
			// aapt resource value: 0x7f03001a
			public const int TicketDetail = 2130903066;
			
			// aapt resource value: 0x7f030033
			public const int ticketpartdetailitem = 2130903091;
			
			// aapt resource value: 0x7f030034
			public const int ticketpartentry = 2130903092;
			
			// aapt resource value: 0x7f030035
			public const int ticketpartslist = 2130903093;
			
			// aapt resource value: 0x7f030036
			public const int ticketpartslistitem = 2130903094;
			
			// aapt resource value: 0x7f030037
			public const int TotalDashboard = 2130903095;
			
			// aapt resource value: 0x7f03001b
			public const int UpdateAppearenceEntry = 2130903067;
			
			// aapt resource value: 0x7f03001c
			public const int UpdateOTPView = 2130903068;
			
			// aapt resource value: 0x7f03001d
			public const int UpdatePartStatus = 2130903069;
			
			// aapt resource value: 0x7f03001e
			public const int UpdatePrimaryReason = 2130903070;
			
			// aapt resource value: 0x7f03001f
			public const int UpdateSecondaryReason = 2130903071;
			
			// aapt resource value: 0x7f030020
			public const int UpdateViewAccessories = 2130903072;
			
			// aapt resource value: 0x7f030021
			public const int userlogon = 2130903073;
			
			static Layout()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout()
			{
			}
		}
		
		public partial class String
		{
			
			// aapt resource value: 0x7f040004
			public const int ApplicationName = 2130968580;
			
			// aapt resource value: 0x7f040003
			public const int Hello = 2130968579;
			
			// aapt resource value: 0x7f040005
			public const int callAntherForm = 2130968581;
			
			// aapt resource value: 0x7f040009
			public const int no_challans = 2130968585;
			
			// aapt resource value: 0x7f040006
			public const int no_customers = 2130968582;
			
			// aapt resource value: 0x7f040008
			public const int no_orders = 2130968584;
			
			// aapt resource value: 0x7f04000a
			public const int no_outstandings = 2130968586;
			
			// aapt resource value: 0x7f040007
			public const int no_products = 2130968583;
			
			// aapt resource value: 0x7f040002
			public const int signature_pad_caption_text = 2130968578;
			
			// aapt resource value: 0x7f040000
			public const int signature_pad_clear_label_text = 2130968576;
			
			// aapt resource value: 0x7f040001
			public const int signature_pad_prompt_text = 2130968577;
			
			static String()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String()
			{
			}
		}
		
		public partial class Style
		{
			
			// aapt resource value: 0x7f070036
			public const int AppBaseTheme = 2131165238;
			
			// aapt resource value: 0x7f07007a
			public const int AppBaseTheme_Tab = 2131165306;
			
			// aapt resource value: 0x7f070037
			public const int AppTheme = 2131165239;
			
			// aapt resource value: 0x7f07007b
			public const int AppTheme_Tab = 2131165307;
			
			// aapt resource value: 0x7f07002a
			public const int BodyRow = 2131165226;
			
			// aapt resource value: 0x7f070028
			public const int BodyRow_Large = 2131165224;
			
			// aapt resource value: 0x7f07006c
			public const int BodyRow_Large_Tab = 2131165292;
			
			// aapt resource value: 0x7f070027
			public const int BodyRow_Medium = 2131165223;
			
			// aapt resource value: 0x7f070029
			public const int BodyRow_Medium2 = 2131165225;
			
			// aapt resource value: 0x7f07006d
			public const int BodyRow_Medium2_Tab = 2131165293;
			
			// aapt resource value: 0x7f07006b
			public const int BodyRow_Medium_Tab = 2131165291;
			
			// aapt resource value: 0x7f070025
			public const int BodyRow_Small = 2131165221;
			
			// aapt resource value: 0x7f070026
			public const int BodyRow_Small2 = 2131165222;
			
			// aapt resource value: 0x7f07003a
			public const int BodyRow_Small251 = 2131165242;
			
			// aapt resource value: 0x7f07003b
			public const int BodyRow_Small251S = 2131165243;
			
			// aapt resource value: 0x7f070069
			public const int BodyRow_Small251_Tab = 2131165289;
			
			// aapt resource value: 0x7f070068
			public const int BodyRow_Small2_Tab = 2131165288;
			
			// aapt resource value: 0x7f07006a
			public const int BodyRow_Small51_Tab = 2131165290;
			
			// aapt resource value: 0x7f070067
			public const int BodyRow_Small_Tab = 2131165287;
			
			// aapt resource value: 0x7f07006e
			public const int BodyRow_Tab = 2131165294;
			
			// aapt resource value: 0x7f07002b
			public const int BodyText = 2131165227;
			
			// aapt resource value: 0x7f07006f
			public const int BodyText_Tab = 2131165295;
			
			// aapt resource value: 0x7f070034
			public const int CustomTabWidget = 2131165236;
			
			// aapt resource value: 0x7f070035
			public const int CustomTabWidgetText = 2131165237;
			
			// aapt resource value: 0x7f070079
			public const int CustomTabWidgetText_Tab = 2131165305;
			
			// aapt resource value: 0x7f070078
			public const int CustomTabWidget_Tab = 2131165304;
			
			// aapt resource value: 0x7f070033
			public const int CustomTheme = 2131165235;
			
			// aapt resource value: 0x7f070077
			public const int CustomTheme_Tab = 2131165303;
			
			// aapt resource value: 0x7f07002e
			public const int CustomWindowTitle = 2131165230;
			
			// aapt resource value: 0x7f07002f
			public const int CustomWindowTitleText = 2131165231;
			
			// aapt resource value: 0x7f070073
			public const int CustomWindowTitleText_Tab = 2131165299;
			
			// aapt resource value: 0x7f070072
			public const int CustomWindowTitle_Tab = 2131165298;
			
			// aapt resource value: 0x7f07004c
			public const int EditText_Asset1_Tab = 2131165260;
			
			// aapt resource value: 0x7f07004b
			public const int EditText_Asset_Tab = 2131165259;
			
			// aapt resource value: 0x7f07004a
			public const int EditText_Competitor_Tab = 2131165258;
			
			// aapt resource value: 0x7f070044
			public const int EditText_Market_Tab = 2131165252;
			
			// aapt resource value: 0x7f070009
			public const int EditText_Normal = 2131165193;
			
			// aapt resource value: 0x7f07000a
			public const int EditText_Normal2 = 2131165194;
			
			// aapt resource value: 0x7f070045
			public const int EditText_Normal2_Tab = 2131165253;
			
			// aapt resource value: 0x7f070043
			public const int EditText_Normal_Tab = 2131165251;
			
			// aapt resource value: 0x7f07000b
			public const int EditText_Small = 2131165195;
			
			// aapt resource value: 0x7f07000c
			public const int EditText_Small2 = 2131165196;
			
			// aapt resource value: 0x7f07000e
			public const int EditText_Small21 = 2131165198;
			
			// aapt resource value: 0x7f07000d
			public const int EditText_Small2189 = 2131165197;
			
			// aapt resource value: 0x7f07000f
			public const int EditText_Small21M1 = 2131165199;
			
			// aapt resource value: 0x7f070048
			public const int EditText_Small21_Tab = 2131165256;
			
			// aapt resource value: 0x7f070049
			public const int EditText_Small21_TabM = 2131165257;
			
			// aapt resource value: 0x7f070010
			public const int EditText_Small291 = 2131165200;
			
			// aapt resource value: 0x7f070047
			public const int EditText_Small2_Tab = 2131165255;
			
			// aapt resource value: 0x7f070011
			public const int EditText_Small3 = 2131165201;
			
			// aapt resource value: 0x7f07004e
			public const int EditText_Small3_Tab = 2131165262;
			
			// aapt resource value: 0x7f07004d
			public const int EditText_SmallPSR_Tab = 2131165261;
			
			// aapt resource value: 0x7f070046
			public const int EditText_Small_Tab = 2131165254;
			
			// aapt resource value: 0x7f070012
			public const int EditText_XSmall = 2131165202;
			
			// aapt resource value: 0x7f07004f
			public const int EditText_XSmall_Tab = 2131165263;
			
			// aapt resource value: 0x7f070020
			public const int HeaderRow = 2131165216;
			
			// aapt resource value: 0x7f070061
			public const int HeaderRow_Tab = 2131165281;
			
			// aapt resource value: 0x7f070024
			public const int HeaderText = 2131165220;
			
			// aapt resource value: 0x7f070021
			public const int HeaderText_Small = 2131165217;
			
			// aapt resource value: 0x7f070022
			public const int HeaderText_Small2 = 2131165218;
			
			// aapt resource value: 0x7f070023
			public const int HeaderText_Small3 = 2131165219;
			
			// aapt resource value: 0x7f070063
			public const int HeaderText_Small3_Tab = 2131165283;
			
			// aapt resource value: 0x7f070064
			public const int HeaderText_Small51 = 2131165284;
			
			// aapt resource value: 0x7f070065
			public const int HeaderText_Small51_Tab = 2131165285;
			
			// aapt resource value: 0x7f070062
			public const int HeaderText_Small_Tab = 2131165282;
			
			// aapt resource value: 0x7f070066
			public const int HeaderText_Tab = 2131165286;
			
			// aapt resource value: 0x7f070016
			public const int TextView_DistributorList = 2131165206;
			
			// aapt resource value: 0x7f070015
			public const int TextView_DistributorList_Tab = 2131165205;
			
			// aapt resource value: 0x7f070055
			public const int TextView_Forget_Tab = 2131165269;
			
			// aapt resource value: 0x7f070054
			public const int TextView_Market_Tab = 2131165268;
			
			// aapt resource value: 0x7f070013
			public const int TextView_Normal = 2131165203;
			
			// aapt resource value: 0x7f070050
			public const int TextView_Normal_Tab = 2131165264;
			
			// aapt resource value: 0x7f070014
			public const int TextView_Small = 2131165204;
			
			// aapt resource value: 0x7f07001b
			public const int TextView_Small2 = 2131165211;
			
			// aapt resource value: 0x7f070059
			public const int TextView_Small2_Tab = 2131165273;
			
			// aapt resource value: 0x7f07001d
			public const int TextView_Small3 = 2131165213;
			
			// aapt resource value: 0x7f07005b
			public const int TextView_Small3_Tab = 2131165275;
			
			// aapt resource value: 0x7f07001e
			public const int TextView_Small4 = 2131165214;
			
			// aapt resource value: 0x7f07005e
			public const int TextView_Small4_Tab = 2131165278;
			
			// aapt resource value: 0x7f070019
			public const int TextView_Small5 = 2131165209;
			
			// aapt resource value: 0x7f070057
			public const int TextView_Small5_Tab = 2131165271;
			
			// aapt resource value: 0x7f07001a
			public const int TextView_Small6 = 2131165210;
			
			// aapt resource value: 0x7f070058
			public const int TextView_Small6_Tab = 2131165272;
			
			// aapt resource value: 0x7f07001c
			public const int TextView_Small7 = 2131165212;
			
			// aapt resource value: 0x7f07005a
			public const int TextView_Small7_Tab = 2131165274;
			
			// aapt resource value: 0x7f070018
			public const int TextView_Small8 = 2131165208;
			
			// aapt resource value: 0x7f070056
			public const int TextView_Small8_Tab = 2131165270;
			
			// aapt resource value: 0x7f070017
			public const int TextView_SmallM1 = 2131165207;
			
			// aapt resource value: 0x7f070051
			public const int TextView_Small_Tab = 2131165265;
			
			// aapt resource value: 0x7f070052
			public const int TextView_Small_TabM = 2131165266;
			
			// aapt resource value: 0x7f07005c
			public const int TextView_Title = 2131165276;
			
			// aapt resource value: 0x7f07005d
			public const int TextView_TitleTab = 2131165277;
			
			// aapt resource value: 0x7f070053
			public const int TextView_Update_Tab = 2131165267;
			
			// aapt resource value: 0x7f07001f
			public const int TextView_XSmall = 2131165215;
			
			// aapt resource value: 0x7f070060
			public const int TextView_XSmall1_Tab = 2131165280;
			
			// aapt resource value: 0x7f07005f
			public const int TextView_XSmall_Tab = 2131165279;
			
			// aapt resource value: 0x7f07007e
			public const int Theme = 2131165310;
			
			// aapt resource value: 0x7f07007f
			public const int Theme_MyAppTheme = 2131165311;
			
			// aapt resource value: 0x7f07002c
			public const int ThemeSelector = 2131165228;
			
			// aapt resource value: 0x7f070070
			public const int ThemeSelector_Tab = 2131165296;
			
			// aapt resource value: 0x7f070030
			public const int WindowTitle = 2131165232;
			
			// aapt resource value: 0x7f07002d
			public const int WindowTitleBackground = 2131165229;
			
			// aapt resource value: 0x7f070071
			public const int WindowTitleBackground_Tab = 2131165297;
			
			// aapt resource value: 0x7f070074
			public const int WindowTitle_Tab = 2131165300;
			
			// aapt resource value: 0x7f070000
			public const int button_text = 2131165184;
			
			// aapt resource value: 0x7f070002
			public const int button_text2 = 2131165186;
			
			// aapt resource value: 0x7f07003d
			public const int button_text2_Tab = 2131165245;
			
			// aapt resource value: 0x7f070003
			public const int button_text3 = 2131165187;
			
			// aapt resource value: 0x7f070005
			public const int button_text351 = 2131165189;
			
			// aapt resource value: 0x7f070004
			public const int button_text3M1 = 2131165188;
			
			// aapt resource value: 0x7f07003f
			public const int button_text3_Tab = 2131165247;
			
			// aapt resource value: 0x7f070008
			public const int button_text4 = 2131165192;
			
			// aapt resource value: 0x7f070042
			public const int button_text4_Tab = 2131165250;
			
			// aapt resource value: 0x7f070007
			public const int button_text5 = 2131165191;
			
			// aapt resource value: 0x7f070001
			public const int button_text51 = 2131165185;
			
			// aapt resource value: 0x7f07003e
			public const int button_text51_Tab = 2131165246;
			
			// aapt resource value: 0x7f070041
			public const int button_text5_Tab = 2131165249;
			
			// aapt resource value: 0x7f070006
			public const int button_text6 = 2131165190;
			
			// aapt resource value: 0x7f070040
			public const int button_text6_Tab = 2131165248;
			
			// aapt resource value: 0x7f07003c
			public const int button_text_Tab = 2131165244;
			
			// aapt resource value: 0x7f070039
			public const int spinnerDropDownItemStyle = 2131165241;
			
			// aapt resource value: 0x7f07007d
			public const int spinnerDropDownItemStyle_Tab = 2131165309;
			
			// aapt resource value: 0x7f070038
			public const int spinnerItemStyle = 2131165240;
			
			// aapt resource value: 0x7f07007c
			public const int spinnerItemStyle_Tab = 2131165308;
			
			// aapt resource value: 0x7f070031
			public const int viewPagerTitleStrip = 2131165233;
			
			// aapt resource value: 0x7f070032
			public const int viewPagerTitleStrip1 = 2131165234;
			
			// aapt resource value: 0x7f070076
			public const int viewPagerTitleStrip1_Tab = 2131165302;
			
			// aapt resource value: 0x7f070075
			public const int viewPagerTitleStrip_Tab = 2131165301;
			
			static Style()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style()
			{
			}
		}
		
		public partial class Styleable
		{
			
			public static int[] SignaturePadView = new int[] {
					2130771968,
					2130771969,
					2130771970,
					2130771971,
					2130771972,
					2130771973,
					2130771974,
					2130771975,
					2130771976,
					2130771977,
					2130771978,
					2130771979,
					2130771980,
					2130771981};
			
			// aapt resource value: 5
			public const int SignaturePadView_captionText = 5;
			
			// aapt resource value: 7
			public const int SignaturePadView_captionTextColor = 7;
			
			// aapt resource value: 6
			public const int SignaturePadView_captionTextSize = 6;
			
			// aapt resource value: 11
			public const int SignaturePadView_clearLabelText = 11;
			
			// aapt resource value: 13
			public const int SignaturePadView_clearLabelTextColor = 13;
			
			// aapt resource value: 12
			public const int SignaturePadView_clearLabelTextSize = 12;
			
			// aapt resource value: 2
			public const int SignaturePadView_signatureLineColor = 2;
			
			// aapt resource value: 4
			public const int SignaturePadView_signatureLineSpacing = 4;
			
			// aapt resource value: 3
			public const int SignaturePadView_signatureLineWidth = 3;
			
			// aapt resource value: 8
			public const int SignaturePadView_signaturePromptText = 8;
			
			// aapt resource value: 10
			public const int SignaturePadView_signaturePromptTextColor = 10;
			
			// aapt resource value: 9
			public const int SignaturePadView_signaturePromptTextSize = 9;
			
			// aapt resource value: 0
			public const int SignaturePadView_strokeColor = 0;
			
			// aapt resource value: 1
			public const int SignaturePadView_strokeWidth = 1;
			
			static Styleable()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Styleable()
			{
			}
		}
	}
}
#pragma warning restore 1591
