using System;
using System.Windows.Forms;
using VFP.Forms.BaseControls;
using VFP.Forms.Common;
using VFP.Tools;

namespace VFP.Forms.Configuration.Match
{
	/// <summary>
	/// Серверный элемент управления страницей состояния согласования с нагрузкой
	/// </summary>
	public class MatchProcessStatusControl : UserControl, IConfigurationPageControl, ITimedUpdateControl
	{
		/// <summary>
		/// Прибор
		/// </summary>
		protected IMatchProcessStatus Device { get; set; }
		
		protected AEGroupBox SplitCWGroupBox;
		private AELED MatchTunedLED;
		private AELED MatchSerialModeLED;
		private AELED MatchAutoModeLED;
		private AECheckBox AutoRefreshCheckBox;

		/// <summary>
		/// Изменились текущие значения на странице
		/// </summary>
		public event EventHandler ValuesUpdated;
		
		/// <summary>
		/// Имеет ли элемент управления в данный момент доступ только на чтение
		/// </summary>
		public virtual bool ReadOnly { get { return true; } }

		/// <summary>
		/// Конструктор по умолчанию
		/// </summary>
		public MatchProcessStatusControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Создать объект на основе прибора
		/// </summary>
		/// <param name="_device">Прибор</param>
		public MatchProcessStatusControl(IMatchProcessStatus _device)
		{
			InitializeComponent();

			Device = _device;
		}
		
		/// <summary>
		/// Считать значения
		/// </summary>
		public virtual void Read()
		{
			byte[] reply;
			
			// A failed call or a reply shorter than two bytes leaves every LED in its previous
			// state.
			if (Device.GetMatchProcessStatus(out reply) == 0 && reply.Length >= 2)
			{
				// Byte 0 bit 1 is tuned. Byte 1 bit 4 is auto mode and bit 5 is serial mode.
				MatchTunedLED.On = ByteTools.GetBit(reply[0], 1);
				MatchAutoModeLED.On = ByteTools.GetBit(reply[1], 4);
				MatchSerialModeLED.On = ByteTools.GetBit(reply[1], 5);
			}
		}

		/// <summary>
		/// Проверить изменения, внесенные в элемент управления относительно его начальных значений считанных из устройства
		/// </summary>
		/// <returns>Были ли изменения относительно считанных значений</returns>
		public virtual bool ValuesAreDifferent()
		{
			// The page is read-only, so there are never pending edits and Send has nothing to
			// write.
			return false;
		}

		/// <summary>
		/// Отправить значения
		/// </summary>
		public void Send()
		{
			//Элемент управления только на чтение
		}

		/// <summary>
		/// Обновить элемент управления (таймер)
		/// </summary>
		public void UpdateControl()
		{
			// With auto refresh off, timer ticks do nothing. Read can still be called directly.
			if(AutoRefreshCheckBox.Checked)
			{
				// BeginInvoke queues Read onto the UI thread without waiting, so the timer caller
				// is not blocked by device I/O. It needs the control's window handle to exist.
				this.BeginInvoke(new MethodInvoker(() => { Read(); } ));
			}
		}
		#region код инициализации элементов из дизайнера элементов
		/// <summary>
		/// Переопределяет событие Dispose по умолчанию: освобождает компоненты
		/// </summary>
		/// <param name="disposing">Освобождать ли управляемые ресурсы</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}
		#region Windows Form Designer generated code		
		/// <summary>
		/// Обязательный метод для поддержки конструктора - не изменяйте
		/// содержимое данного метода при помощи редактора кода.
		/// </summary>
		private void InitializeComponent()
		{
			this.SplitCWGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
			this.MatchSerialModeLED = new VFP.Forms.BaseControls.AELED();
			this.MatchAutoModeLED = new VFP.Forms.BaseControls.AELED();
			this.MatchTunedLED = new VFP.Forms.BaseControls.AELED();
			this.AutoRefreshCheckBox = new VFP.Forms.BaseControls.AECheckBox();
			this.SplitCWGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// SplitCWGroupBox
			// 
			this.SplitCWGroupBox.BorderWidth = 1F;
			this.SplitCWGroupBox.Controls.Add(this.AutoRefreshCheckBox);
			this.SplitCWGroupBox.Controls.Add(this.MatchSerialModeLED);
			this.SplitCWGroupBox.Controls.Add(this.MatchAutoModeLED);
			this.SplitCWGroupBox.Controls.Add(this.MatchTunedLED);
			this.SplitCWGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.SplitCWGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.SplitCWGroupBox.Location = new System.Drawing.Point(0, 0);
			this.SplitCWGroupBox.Name = "SplitCWGroupBox";
			this.SplitCWGroupBox.Size = new System.Drawing.Size(325, 147);
			this.SplitCWGroupBox.TabIndex = 0;
			this.SplitCWGroupBox.TabStop = false;
			this.SplitCWGroupBox.Text = "Match Process Status";
			// 
			// MatchSerialModeLED
			// 
			this.MatchSerialModeLED.AutoSize = true;
			this.MatchSerialModeLED.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.MatchSerialModeLED.Flashing = false;
			this.MatchSerialModeLED.FlashInterval = 1000D;
			this.MatchSerialModeLED.Location = new System.Drawing.Point(17, 80);
			this.MatchSerialModeLED.Name = "MatchSerialModeLED";
			this.MatchSerialModeLED.Size = new System.Drawing.Size(146, 19);
			this.MatchSerialModeLED.TabIndex = 2;
			this.MatchSerialModeLED.Text = "Match Serial Mode";
			// 
			// MatchAutoModeLED
			// 
			this.MatchAutoModeLED.AutoSize = true;
			this.MatchAutoModeLED.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.MatchAutoModeLED.Flashing = false;
			this.MatchAutoModeLED.FlashInterval = 1000D;
			this.MatchAutoModeLED.Location = new System.Drawing.Point(17, 55);
			this.MatchAutoModeLED.Name = "MatchAutoModeLED";
			this.MatchAutoModeLED.Size = new System.Drawing.Size(139, 19);
			this.MatchAutoModeLED.TabIndex = 1;
			this.MatchAutoModeLED.Text = "Match Auto Mode";
			// 
			// MatchTunedLED
			// 
			this.MatchTunedLED.AutoSize = true;
			this.MatchTunedLED.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.MatchTunedLED.Flashing = false;
			this.MatchTunedLED.FlashInterval = 1000D;
			this.MatchTunedLED.Location = new System.Drawing.Point(17, 30);
			this.MatchTunedLED.Name = "MatchTunedLED";
			this.MatchTunedLED.Size = new System.Drawing.Size(112, 19);
			this.MatchTunedLED.TabIndex = 0;
			this.MatchTunedLED.Text = "Match Tuned";
			// 
			// AutoRefreshCheckBox
			// 
			this.AutoRefreshCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.AutoRefreshCheckBox.AutoSize = true;
			this.AutoRefreshCheckBox.Location = new System.Drawing.Point(210, 120);
			this.AutoRefreshCheckBox.Name = "AutoRefreshCheckBox";
			this.AutoRefreshCheckBox.Size = new System.Drawing.Size(109, 21);
			this.AutoRefreshCheckBox.TabIndex = 3;
			this.AutoRefreshCheckBox.Text = "Auto Refresh";
			this.AutoRefreshCheckBox.UseVisualStyleBackColor = false;
			// 
			// MatchProcessStatusControl
			// 
			this.Controls.Add(this.SplitCWGroupBox);
			this.Name = "MatchProcessStatusControl";
			this.Size = new System.Drawing.Size(325, 147);
			this.SplitCWGroupBox.ResumeLayout(false);
			this.SplitCWGroupBox.PerformLayout();
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Объекты компонентов
		/// </summary>
		private System.ComponentModel.IContainer components;
		#endregion
		#endregion
	}
}
