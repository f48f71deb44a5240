using System;
using System.Windows.Forms;
using System.Drawing;
using System.Linq;
using VFP.Forms.BaseControls;

namespace VFP.Forms.Configuration.Pulsing
{
	/// <summary>
	/// Серверный элемент управления страницей настроек для задержки входного сигнала синхронизации в пульсации одиночного автомата
	/// </summary>
	public class SyncDelaySinglePulsingControl : UserControl, IConfigurationPageControl
	{
		/// <summary>
		/// Прибор
		/// </summary>
		ISyncDelaySinglePulsing device;

		protected AEGroupBox SyncDelayGroupBoxGroupBox;
		protected AENumericUpDown SyncInputDelayNumUpDown;
		protected AELabel SyncInputDelayLabel;

		/// <summary>
		/// Получить или установить значение, которое указывает, считалось ли только что устройство (так как считывание может производиться и в других классах)
		/// </summary>
		public bool ReadFlag { get; protected set; }
		
		/// <summary>
		/// События изменения параметров на странице
		/// </summary>
		EventHandler valuesUpdated;
		/// <summary>
		/// Подписаться или отписаться на события изменения параметров на странице
		/// </summary>
		public event EventHandler ValuesUpdated
		{
			add
			{
				// The same delegate is added only once, so subscribing twice still gives a single
				// call per update. Delegate equality compares target and method.
				if (valuesUpdated == null || !valuesUpdated.GetInvocationList().Contains(value))
				{
					valuesUpdated += value;
				}
			}
			remove
			{
				valuesUpdated -= value;
			}
		}

		/// <summary>
		/// Имеет ли элемент управления в данный момент доступ только на чтение
		/// </summary>
		public virtual bool ReadOnly { get { return false; } }

		/// <summary>
		/// Конструктор по умолчанию
		/// </summary>
		public SyncDelaySinglePulsingControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Создать объект на основе прибора
		/// </summary>
		/// <param name="_device">Прибор</param>
		public SyncDelaySinglePulsingControl(ISyncDelaySinglePulsing _device)
		{
			InitializeComponent();

			device = _device;
			device.PulseArcModeChanged += Device_PulseArcModeChanged;

			// Runs the mode handler once at construction so the enabled state and the first read
			// match the device's current mode. In modes 1 and 3 this already reads from the device
			// here.
			Device_PulseArcModeChanged(this, EventArgs.Empty);
		}
		

		/// <summary>
		/// Текущее значение
		/// </summary>
		protected uint currentSyncInputDelay;

		/// <summary>
		/// Считать значения
		/// </summary>
		public virtual void Read()
		{
			// ReadFlag stays true while the box is filled from the device, so code reacting to the
			// resulting ValueChanged can tell a device read from a user edit.
			ReadFlag = true;

			// On a nonzero result the cached value and the box keep their previous contents.
			if (device.GetPulseSyncInputDelay(ref currentSyncInputDelay) == 0)
			{
				// Maximum is uint.MaxValue and Minimum keeps its default of 0, so any uint from
				// the device fits. The ValueChanged this raises sees equal values and sets the
				// font back to regular.
				SyncInputDelayNumUpDown.Value = currentSyncInputDelay;
			}

			ReadFlag = false;

			OnValuesUpdated();
		}

		/// <summary>
		/// Отправить значения
		/// </summary>
		public virtual void Send()
		{
			if (currentSyncInputDelay != SyncInputDelayNumUpDown.Value)
			{
				// The range 0..uint.MaxValue keeps this cast in bounds.
				if (device.SetPulseSyncInputDelay((uint)SyncInputDelayNumUpDown.Value) == 0)
				{
					// The cache is updated only after the device accepts the value. On failure the
					// box stays bold and ValuesAreDifferent keeps returning true.
					currentSyncInputDelay = (uint)SyncInputDelayNumUpDown.Value;

					SyncInputDelayNumUpDown.Font = new Font(SyncInputDelayNumUpDown.Font, FontStyle.Regular);
				}
			}
		}

		/// <summary>
		/// Проверить изменения, внесенные в элемент управления относительно его начальных значений считанных из устройства
		/// </summary>
		/// <returns>Были ли изменения относительно считанных значений</returns>
		public virtual bool ValuesAreDifferent()
		{
			if (currentSyncInputDelay != SyncInputDelayNumUpDown.Value)
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Вызывает событие valuesUpdated
		/// </summary>
		protected virtual void OnValuesUpdated()
		{
			valuesUpdated?.Invoke(this, EventArgs.Empty);
		}
        
        /// <summary>
        /// Событие "Изменен режим импульсного тока дуги на устройстве"
        /// </summary>
        /// <param name="sender">Источник события</param>
        /// <param name="e">Параметры события</param>
        protected virtual void Device_PulseArcModeChanged(object sender, EventArgs e)
		{
			// Only modes 1 and 3 allow editing and reading. In other modes the last read value
			// stays cached and the box is only disabled.
			if(device.PulseArcMode == 1 || device.PulseArcMode == 3) //Если пульсации включены на одиночном автомате или пульсации со сдвигом включены на устройстве
			{
				SyncInputDelayNumUpDown.Enabled = true; //Разрешаем считывать и отображать параметры

				Read(); //Считать параметры
			}
			else
			{
				SyncInputDelayNumUpDown.Enabled = false; //Запрещаем считывать и отображать параметры

				OnValuesUpdated(); //Обновить отображение параметров на визуальном интерфейсе
			}
		}
		
		/// <summary>
		/// Событие "Изменено значение в поле вывода значения задержки входного сигнала синхронизации"
		/// </summary>
		/// <param name="sender">Источник события</param>
		/// <param name="e">Параметры события</param>
		protected virtual void SyncInputDelayNumUpDown_ValueChanged(object sender, EventArgs e)
		{
			if (currentSyncInputDelay != SyncInputDelayNumUpDown.Value)
			{
				SyncInputDelayNumUpDown.Font = new Font(SyncInputDelayNumUpDown.Font, FontStyle.Bold);
			}
			else
			{
				SyncInputDelayNumUpDown.Font = new Font(SyncInputDelayNumUpDown.Font, FontStyle.Regular);
			}

			OnValuesUpdated();
		}

		/// <summary>
		/// Обработчик события "Освобождение дескриптора элемента управления". Отписывается от событий, подписка на которые выполнялась в конструкторе.
		/// </summary>
		/// <param name="e">Агрументы события</param>
		protected override void OnHandleDestroyed(EventArgs e)
		{
			// Device is null when the default constructor was used.
			if (device != null)
			{
				device.PulseArcModeChanged -= Device_PulseArcModeChanged;
			}

			base.OnHandleDestroyed(e);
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
            this.SyncDelayGroupBoxGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.SyncInputDelayNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.SyncInputDelayLabel = new VFP.Forms.BaseControls.AELabel();
            this.SyncDelayGroupBoxGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SyncInputDelayNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // SyncDelayGroupBoxGroupBox
            // 
            this.SyncDelayGroupBoxGroupBox.BorderWidth = 1F;
            this.SyncDelayGroupBoxGroupBox.Controls.Add(this.SyncInputDelayNumUpDown);
            this.SyncDelayGroupBoxGroupBox.Controls.Add(this.SyncInputDelayLabel);
            this.SyncDelayGroupBoxGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SyncDelayGroupBoxGroupBox.Location = new System.Drawing.Point(0, 0);
            this.SyncDelayGroupBoxGroupBox.Name = "SyncDelayGroupBoxGroupBox";
            this.SyncDelayGroupBoxGroupBox.Size = new System.Drawing.Size(332, 49);
            this.SyncDelayGroupBoxGroupBox.TabIndex = 2;
            this.SyncDelayGroupBoxGroupBox.TabStop = false;
            this.SyncDelayGroupBoxGroupBox.Text = "Sync Delay";
            // 
            // SyncInputDelayNumUpDown
            // 
            this.SyncInputDelayNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SyncInputDelayNumUpDown.Location = new System.Drawing.Point(206, 19);
            this.SyncInputDelayNumUpDown.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.SyncInputDelayNumUpDown.MonitorModeDependent = true;
            this.SyncInputDelayNumUpDown.Name = "SyncInputDelayNumUpDown";
            this.SyncInputDelayNumUpDown.Size = new System.Drawing.Size(120, 20);
            this.SyncInputDelayNumUpDown.TabIndex = 6;
            this.SyncInputDelayNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.SyncInputDelayNumUpDown.ValueChanged += new System.EventHandler(this.SyncInputDelayNumUpDown_ValueChanged);
            // 
            // SyncInputDelayLabel
            // 
            this.SyncInputDelayLabel.AutoSize = true;
            this.SyncInputDelayLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.SyncInputDelayLabel.Location = new System.Drawing.Point(16, 21);
            this.SyncInputDelayLabel.Name = "SyncInputDelayLabel";
            this.SyncInputDelayLabel.Size = new System.Drawing.Size(108, 13);
            this.SyncInputDelayLabel.TabIndex = 5;
            this.SyncInputDelayLabel.Text = "Sync Input Delay (μs)";
            // 
            // SyncDelaySinglePulsingControl
            // 
            this.Controls.Add(this.SyncDelayGroupBoxGroupBox);
            this.Name = "SyncDelaySinglePulsingControl";
            this.Size = new System.Drawing.Size(332, 49);
            this.SyncDelayGroupBoxGroupBox.ResumeLayout(false);
            this.SyncDelayGroupBoxGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SyncInputDelayNumUpDown)).EndInit();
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
