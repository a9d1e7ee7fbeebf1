/*
 * Builds a fixed-size square tile that shows one sequence step: its number, trigger, action, delay
 * and channel list, all read from the SequenceObject given to the constructor. The constructor
 * creates every child control, colors them, then adds them to a top-down flow layout, so the order
 * of the Add calls is the order shown on screen. UpdateColor also touches txtListChannel, so it
 * must run after the Init methods. Three helpers switch the tile between gray, orange and green.
 * Actions is a serializable name and command pair whose ToString returns the name.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace VirtualMux
{
	public  class ActionPanel : FlowLayoutPanel
	{
		private Label lblActionNumber;
		private Label lblTrigger;
        private TextBox txtListChannel;
		private Label lblDelayAfter;
		private Label lblAction;

		/// <summary>
		/// The only source of label text, read once by the Init methods; later changes to this
		/// object do not appear until the controls are rebuilt.
		/// </summary>
		SequenceObject _sequenceAction;

        private static readonly int CUSTOM_HEIGHT = 25;
        /// <summary>
        /// Base edge of the square tile in unscaled pixels; with a scaling factor of 1.5 the tile
        /// becomes 180 by 180.
        /// </summary>
        public static readonly int SizePanel = 120;


		public ActionPanel(SequenceObject seq)
		{

			_sequenceAction = seq;

            this.FlowDirection = FlowDirection.TopDown;
            this.BorderStyle = BorderStyle.Fixed3D;
            // The int cast truncates the scaled size, so 120 times 1.25 gives exactly 150, while a
            // factor like 1.33 gives 159 rather than 159.6.
            this.Size = new Size((int)(SizePanel * GeneralConst.ScreenScalingFactor), (int)(SizePanel * GeneralConst.ScreenScalingFactor));

			// The call order here only decides when each control is created; on-screen order comes
			// from the Controls.Add calls below.
			InitLblAction();
			InitLblActionNumber();

			InitLblDelayAfter();
			InitLblListChannel();
			InitLblTrigger();


			// Must follow InitLblListChannel, because UpdateColor sets txtListChannel's background
			// and would fail on a null field.
			UpdateColor(System.Drawing.Color.LightGray);


			this.Controls.Add(lblActionNumber);
			this.Controls.Add(lblTrigger);
			this.Controls.Add(lblAction);

			this.Controls.Add(lblDelayAfter);
			this.Controls.Add(txtListChannel);
		}

		public void UpdateColor(Color col)
		{
			BackColor = col;
			// The text box keeps its own background, so it is set separately to blend with the
			// tile.
			txtListChannel.BackColor = col;
		}

		public void ActiveBackGroundAction()
		{
			UpdateColor(Color.Orange);
		}

		public void ActionAlreadyPassBackground()
		{
			UpdateColor(Color.LightGreen);
		}

		public void RemoveBackGround()
		{
			UpdateColor(Color.LightGray);
		}

		/// <summary>
		/// Passing true hides the trigger line, for use when a timer rather than a trigger starts
		/// the step.
		/// </summary>
		public void HideOrShowTrigger(bool isTimerActive)
		{
			lblTrigger.Visible = !isTimerActive;
		}

		public void InitLblDelayAfter()
		{
			lblDelayAfter = new Label();

            lblDelayAfter.Size = new Size((int)(85 * GeneralConst.ScreenScalingFactor), (int)(CUSTOM_HEIGHT * GeneralConst.ScreenScalingFactor));
            lblDelayAfter.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, ((System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			lblDelayAfter.Name = "lblDelayAfter";
            lblDelayAfter.TextAlign = ContentAlignment.MiddleLeft;
            lblDelayAfter.MaximumSize = new System.Drawing.Size((int)(110 * GeneralConst.ScreenScalingFactor), (int)(CUSTOM_HEIGHT * GeneralConst.ScreenScalingFactor));
            // With AutoSize on, the label grows to fit its text, but MaximumSize caps it at 110
            // scaled pixels wide and one row high.
            lblDelayAfter.AutoSize = true;
            lblDelayAfter.Text = "Delay: " + _sequenceAction.DelayAfterAction.ToString();
		}

		public void InitLblActionNumber()
		{
			lblActionNumber = new System.Windows.Forms.Label();
            lblActionNumber.Size = new Size((int)(85 * GeneralConst.ScreenScalingFactor), (int)(CUSTOM_HEIGHT* GeneralConst.ScreenScalingFactor));
            lblActionNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 14f, ((System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			lblActionNumber.Name = "lblActionNumber";
            lblActionNumber.TextAlign = ContentAlignment.MiddleCenter;
            lblActionNumber.MaximumSize = new System.Drawing.Size((int)(110 * GeneralConst.ScreenScalingFactor), (int)(CUSTOM_HEIGHT * GeneralConst.ScreenScalingFactor));
			lblActionNumber.AutoSize = true;
			lblActionNumber.Text = "N°" + _sequenceAction.NumSequence.ToString();
		}

		public void InitLblTrigger()
		{
			lblTrigger = new System.Windows.Forms.Label();
            lblTrigger.Size = new Size((int)(85 * GeneralConst.ScreenScalingFactor), (int)(CUSTOM_HEIGHT * GeneralConst.ScreenScalingFactor));
            lblTrigger.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, ((System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblTrigger.Name = "lblTrigger";
            lblTrigger.TextAlign = ContentAlignment.MiddleLeft;
            lblTrigger.MaximumSize = new System.Drawing.Size((int)(110 * GeneralConst.ScreenScalingFactor), (int)(CUSTOM_HEIGHT * GeneralConst.ScreenScalingFactor));
			lblTrigger.AutoSize = true;
			// A null Trigger means the step is timer-driven, so a fixed message replaces the
			// trigger name.
			if (_sequenceAction.Trigger != null)
				lblTrigger.Text = "Trigger: " + _sequenceAction.Trigger.Name;
			else
			{
				lblTrigger.Text = "Timer trigger enabled";
			}
		}

		public void InitLblListChannel()
		{
			txtListChannel = new TextBox();
            // Height is 1.8 rows so wrapped channel lists fit, e.g. 25 times 1.8 gives 45 pixels
            // at scale 1.
            txtListChannel.Size = new Size((int)(85 * GeneralConst.ScreenScalingFactor), (int)(1.8*CUSTOM_HEIGHT * GeneralConst.ScreenScalingFactor));
            txtListChannel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, ((System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtListChannel.Name = "lblListChannel";
            txtListChannel.TextAlign = HorizontalAlignment.Left;
            txtListChannel.Margin = new Padding(7, 0,0,0);
			txtListChannel.AutoSize = true;
			txtListChannel.WordWrap = true;
			// A read-only, borderless, multiline text box is used so long channel lists wrap over
			// several lines.
			txtListChannel.ReadOnly = true;
			txtListChannel.Multiline = true;
			txtListChannel.ScrollBars = ScrollBars.None;
			txtListChannel.BorderStyle = BorderStyle.None;
			// A list whose count equals MAX_CHANNELS is summarized as All; otherwise entries are
			// joined with dashes, e.g. 1, 3 and 4 give Channels: 1-3-4.
			if (_sequenceAction.ListChannels.Count == AbstractMode.MAX_CHANNELS)
				txtListChannel.Text = "Channels: All";
			else
				txtListChannel.Text = "Channels: " + string.Join("-", _sequenceAction.ListChannels.Select(x => x.ToString()).ToArray());
		}

		public void InitLblAction()
		{
			lblAction = new System.Windows.Forms.Label();
            lblAction.Size = new Size((int)(85 * GeneralConst.ScreenScalingFactor), (int)(CUSTOM_HEIGHT * GeneralConst.ScreenScalingFactor));
            lblAction.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, ((System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			lblAction.Name = "lblAction";
            lblAction.TextAlign = ContentAlignment.MiddleLeft;
            lblAction.MaximumSize = new System.Drawing.Size((int)(110 * GeneralConst.ScreenScalingFactor), (int)(CUSTOM_HEIGHT * GeneralConst.ScreenScalingFactor));
            lblAction.AutoSize = true;
            // Action is dereferenced with no null check, so the SequenceObject must hold an action
            // before the panel is built.
            lblAction.Text = "Action: " + _sequenceAction.Action.Name;
		}




	}

	[Serializable]
	public class Actions
	{
		public string Name
		{
			get;
			set;
		}

		public string Command
		{
			get;
			set;
		}

		/// <summary>
		/// Public parameterless constructor so serializers can create instances before filling Name
		/// and Command.
		/// </summary>
		public Actions(){}

		public override string ToString()
		{
			return Name;
		}
	}
}
