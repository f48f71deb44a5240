using System;
using System.Windows.Forms;
using System.Drawing;
using VFP.Forms.BaseControls;
using VFP.Tools;

namespace VFP.Forms.Configuration.Match
{
	/// <summary>
	/// Серверный элемент управления страницей настроек pin-диодов для преднастройки процесса согласования с нагрузкой
	/// </summary>
	public class IgnitionPresetPinDiodeControl : UserControl, IConfigurationPageControl
	{
		/// <summary>
		/// Прибор
		/// </summary>
		protected IIgnitionPresetPinDiode Device { get; set; }
		
		protected AEGroupBox IgnitiopPresetPinDiodeGroupBox;
		private AECheckBox Series1CheckBox;
		private AECheckBox Shunt3CheckBox;
		private AECheckBox Shunt2CheckBox;
		private AECheckBox Shunt1CheckBox;

		/// <summary>
		/// Изменились текущие значения на странице
		/// </summary>
		public event EventHandler ValuesUpdated;
		
		/// <summary>
		/// Имеет ли элемент управления в данный момент доступ только на чтение
		/// </summary>
		public virtual bool ReadOnly { get { return false; } }

		protected virtual void OnValuesUpdated()
		{
			if (ValuesUpdated != null)
			{
				ValuesUpdated(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Конструктор по умолчанию
		/// </summary>
		public IgnitionPresetPinDiodeControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Создать объект на основе прибора
		/// </summary>
		/// <param name="_device">Прибор</param>
		public IgnitionPresetPinDiodeControl(IIgnitionPresetPinDiode _device)
		{
			InitializeComponent();

			// The default constructor leaves Device unset, so Read and Send need an instance built
			// with this constructor.
			Device = _device;
		}

		/// <summary>
		/// Считать значения
		/// </summary>
		public virtual void Read()
		{
			byte positions;

			// Bit layout: bit 0 is Shunt 1, bit 1 is Shunt 2, bit 2 is Shunt 3, bit 3 is Series 1.
			// If the read fails, the boxes below are reset to the last cached values.
			if (Device.GetIgnitionPresetPinDiodePositions(out positions) == 0)
			{
				currentShunt1 = ByteTools.GetBit(positions, 0);
				currentShunt2 = ByteTools.GetBit(positions, 1);
				currentShunt3 = ByteTools.GetBit(positions, 2);
				currentSeries1 = ByteTools.GetBit(positions, 3);
			}

			// Checked raises CheckedChanged only when the state really changes. Because the cache
			// already matches, the handler sets a regular font and raises ValuesUpdated once for
			// each box that changed. Read itself raises nothing else.
			Shunt1CheckBox.Checked = currentShunt1;
			Shunt2CheckBox.Checked = currentShunt2;
			Shunt3CheckBox.Checked = currentShunt3;
			Series1CheckBox.Checked = currentSeries1;
		}

		/// <summary>
		/// Отправить значения
		/// </summary>
		public virtual void Send()
		{
			// Writes only when at least one box differs. All four bits always go out together, so
			// unchanged switches are resent with their current state.
			if((Shunt1CheckBox.Checked != currentShunt1) || (Shunt2CheckBox.Checked != currentShunt2) || (Shunt3CheckBox.Checked != currentShunt3) || (Series1CheckBox.Checked != currentSeries1))
			{
				// Must mirror the bit order used in Read. For example, Shunt 1 and Series 1
				// checked gives 1 | 8 = 0x09.
				byte positions = (byte)(0x00 | ((byte)(Shunt1CheckBox.Checked ? 1 : 0)) | ((byte)(Shunt2CheckBox.Checked ? 2 : 0)) | ((byte)(Shunt3CheckBox.Checked ? 4 : 0)) | ((byte)(Series1CheckBox.Checked ? 8 : 0)));

				// The cache and fonts change only on success. After a failure the changed boxes
				// stay bold and ValuesAreDifferent stays true.
				if (Device.SetIgnitionPresetPinDiodePositions(positions) == 0)
				{
					currentShunt1 = Shunt1CheckBox.Checked;
					Shunt1CheckBox.Font = new Font(Shunt1CheckBox.Font, FontStyle.Regular);
					currentShunt2 = Shunt2CheckBox.Checked;
					Shunt2CheckBox.Font = new Font(Shunt2CheckBox.Font, FontStyle.Regular);
					currentShunt3 = Shunt3CheckBox.Checked;
					Shunt3CheckBox.Font = new Font(Shunt3CheckBox.Font, FontStyle.Regular);
					currentSeries1 = Series1CheckBox.Checked;
					Series1CheckBox.Font = new Font(Series1CheckBox.Font, FontStyle.Regular);
				}
			}

			// Raised whether or not anything was written or the write succeeded.
			OnValuesUpdated();
		}

		/// <summary>
		/// Проверить изменения, внесенные в элемент управления относительно его начальных значений считанных из устройства
		/// </summary>
		/// <returns>Были ли изменения относительно считанных значений</returns>
		public virtual bool ValuesAreDifferent()
		{
			return (Shunt1CheckBox.Checked != currentShunt1 
				|| Shunt2CheckBox.Checked != currentShunt2
				|| Shunt3CheckBox.Checked != currentShunt3
				|| Series1CheckBox.Checked != currentSeries1);
		}

		/// <summary>
		///  Текущее значение ENABLE для каждого pin-диода
		/// </summary>
		protected bool currentShunt1, currentShunt2, currentShunt3, currentSeries1;
		
		/// <summary>
		/// Изменился выбор в Shunt1CheckBox (ENABLE для pin-диода Shunt 1)
		/// </summary>
		/// <param name="sender">Источник события</param>
		/// <param name="e">Параметры события</param>
		private void Shunt1CheckBox_CheckedChanged(object sender, EventArgs e)
		{
			// Bold marks a box that differs from the value last read or sent.
			bool changed = Shunt1CheckBox.Checked != currentShunt1;

			Shunt1CheckBox.Font = new Font(Shunt1CheckBox.Font, (changed == true) ? FontStyle.Bold : FontStyle.Regular);
			OnValuesUpdated();
		}
		
		/// <summary>
		/// Изменился выбор в Shunt2CheckBox (ENABLE для pin-диода Shunt 2)
		/// </summary>
		/// <param name="sender">Источник события</param>
		/// <param name="e">Параметры события</param>
		private void Shunt2CheckBox_CheckedChanged(object sender, EventArgs e)
		{
			bool changed = Shunt2CheckBox.Checked != currentShunt2;

			Shunt2CheckBox.Font = new Font(Shunt2CheckBox.Font, (changed == true) ? FontStyle.Bold : FontStyle.Regular);
			OnValuesUpdated();
		}

		/// <summary>
		/// Изменился выбор в Shunt3CheckBox (ENABLE для pin-диода Shunt 3)
		/// </summary>
		/// <param name="sender">Источник события</param>
		/// <param name="e">Параметры события</param>
		private void Shunt3CheckBox_CheckedChanged(object sender, EventArgs e)
		{
			bool changed = Shunt3CheckBox.Checked != currentShunt3;

			Shunt3CheckBox.Font = new Font(Shunt3CheckBox.Font, (changed == true) ? FontStyle.Bold : FontStyle.Regular);
			OnValuesUpdated();
		}
		
		/// <summary>
		/// Изменился выбор в Series1CheckBox (ENABLE для pin-диода Series 1)
		/// </summary>
		/// <param name="sender">Источник события</param>
		/// <param name="e">Параметры события</param>
		private void Series1CheckBox_CheckedChanged(object sender, EventArgs e)
		{
			bool changed = Series1CheckBox.Checked != currentSeries1;

			Series1CheckBox.Font = new Font(Series1CheckBox.Font, (changed == true) ? FontStyle.Bold : FontStyle.Regular);
			OnValuesUpdated();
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
			this.IgnitiopPresetPinDiodeGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
			this.Series1CheckBox = new VFP.Forms.BaseControls.AECheckBox();
			this.Shunt3CheckBox = new VFP.Forms.BaseControls.AECheckBox();
			this.Shunt2CheckBox = new VFP.Forms.BaseControls.AECheckBox();
			this.Shunt1CheckBox = new VFP.Forms.BaseControls.AECheckBox();
			this.IgnitiopPresetPinDiodeGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// IgnitiopPresetPinDiodeGroupBox
			// 
			this.IgnitiopPresetPinDiodeGroupBox.BorderWidth = 1F;
			this.IgnitiopPresetPinDiodeGroupBox.Controls.Add(this.Series1CheckBox);
			this.IgnitiopPresetPinDiodeGroupBox.Controls.Add(this.Shunt3CheckBox);
			this.IgnitiopPresetPinDiodeGroupBox.Controls.Add(this.Shunt2CheckBox);
			this.IgnitiopPresetPinDiodeGroupBox.Controls.Add(this.Shunt1CheckBox);
			this.IgnitiopPresetPinDiodeGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.IgnitiopPresetPinDiodeGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.IgnitiopPresetPinDiodeGroupBox.Location = new System.Drawing.Point(0, 0);
			this.IgnitiopPresetPinDiodeGroupBox.Name = "IgnitiopPresetPinDiodeGroupBox";
			this.IgnitiopPresetPinDiodeGroupBox.Size = new System.Drawing.Size(325, 147);
			this.IgnitiopPresetPinDiodeGroupBox.TabIndex = 0;
			this.IgnitiopPresetPinDiodeGroupBox.TabStop = false;
			this.IgnitiopPresetPinDiodeGroupBox.Text = "Ignition Preset Pin Diode";
			// 
			// Series1CheckBox
			// 
			this.Series1CheckBox.AutoSize = true;
			this.Series1CheckBox.Location = new System.Drawing.Point(20, 113);
			this.Series1CheckBox.Name = "Series1CheckBox";
			this.Series1CheckBox.Size = new System.Drawing.Size(78, 21);
			this.Series1CheckBox.TabIndex = 4;
			this.Series1CheckBox.Text = "Series 1";
			this.Series1CheckBox.UseVisualStyleBackColor = false;
			this.Series1CheckBox.CheckedChanged += new System.EventHandler(this.Series1CheckBox_CheckedChanged);
			// 
			// Shunt3CheckBox
			// 
			this.Shunt3CheckBox.AutoSize = true;
			this.Shunt3CheckBox.Location = new System.Drawing.Point(20, 86);
			this.Shunt3CheckBox.Name = "Shunt3CheckBox";
			this.Shunt3CheckBox.Size = new System.Drawing.Size(75, 21);
			this.Shunt3CheckBox.TabIndex = 3;
			this.Shunt3CheckBox.Text = "Shunt 3";
			this.Shunt3CheckBox.UseVisualStyleBackColor = false;
			this.Shunt3CheckBox.CheckedChanged += new System.EventHandler(this.Shunt3CheckBox_CheckedChanged);
			// 
			// Shunt2CheckBox
			// 
			this.Shunt2CheckBox.AutoSize = true;
			this.Shunt2CheckBox.Location = new System.Drawing.Point(20, 59);
			this.Shunt2CheckBox.Name = "Shunt2CheckBox";
			this.Shunt2CheckBox.Size = new System.Drawing.Size(75, 21);
			this.Shunt2CheckBox.TabIndex = 2;
			this.Shunt2CheckBox.Text = "Shunt 2";
			this.Shunt2CheckBox.UseVisualStyleBackColor = false;
			this.Shunt2CheckBox.CheckedChanged += new System.EventHandler(this.Shunt2CheckBox_CheckedChanged);
			// 
			// Shunt1CheckBox
			// 
			this.Shunt1CheckBox.AutoSize = true;
			this.Shunt1CheckBox.Location = new System.Drawing.Point(20, 32);
			this.Shunt1CheckBox.Name = "Shunt1CheckBox";
			this.Shunt1CheckBox.Size = new System.Drawing.Size(75, 21);
			this.Shunt1CheckBox.TabIndex = 1;
			this.Shunt1CheckBox.Text = "Shunt 1";
			this.Shunt1CheckBox.UseVisualStyleBackColor = false;
			this.Shunt1CheckBox.CheckedChanged += new System.EventHandler(this.Shunt1CheckBox_CheckedChanged);
			// 
			// IgnitionPresetPinDiodeControl
			// 
			this.Controls.Add(this.IgnitiopPresetPinDiodeGroupBox);
			this.Name = "IgnitionPresetPinDiodeControl";
			this.Size = new System.Drawing.Size(325, 147);
			this.IgnitiopPresetPinDiodeGroupBox.ResumeLayout(false);
			this.IgnitiopPresetPinDiodeGroupBox.PerformLayout();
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
