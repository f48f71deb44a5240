/*
 * Builds the table of values that logging reads from this device. Each entry is a LoggingVariable
 * that pairs a display name and a label with two delegates: one fetches the raw reply bytes, and
 * one decodes a single field from them. SetupLoggingEntries empties the current list and replaces
 * it with one of two fixed tables, chosen by the application mode. In AE mode, most fields come
 * from one snapshot reply, plus command replies for corrected power, line voltages, warnings,
 * faults and temperatures; four more temperatures are added when Features.TwoInverters is set. Any
 * other mode gets a short table with its own snapshot offsets. The parse delegates choose only an
 * offset and, for the standard parser, a type, and leave the decoding to the LoggingParseVarData_
 * helpers they call.
 */
using VFP.Forms.Logging;
using System;
using System.Collections.Generic;

namespace VFP.Devices
{
    public partial class Device_7434660_A00
    {
        /// <summary>
        /// Populate the LoggingEntries variable.
        /// </summary>
        protected override void SetupLoggingEntries()
        {
            // Empties the existing list object in place before the field is pointed at a new list
            // below, so any other holder of a reference to the old list also sees it empty rather
            // than a stale set of entries. The field must already hold a list when this runs; if
            // it were null, this call would throw before any entries are built.
            LoggingEntries.Clear();

            // Picks the whole table by application mode: AE mode gets 66 entries (70 with the
            // second inverter), and every other mode gets 16. The two snapshot layouts differ
            // after byte 23, so offsets must not be copied from one branch into the other; for
            // example, Regulation Mode is read at byte 28 here but at byte 24 in the other branch.
            if(Lib.AppStatus.VFP_MODE == Lib.VFPMode.AE)
            {
                // Assigning a fresh list fixes the entry order as written in the initializer, and
                // the conditional block further down can only append after its last entry. Every
                // entry labelled "222" uses the same snapshot fetcher and differs only in its
                // parse delegate, which names the byte offset into that reply and, for the
                // standard parser, the type to read there.
                LoggingEntries = new List<LoggingEntry>()
                {
                    new LoggingVariable(
                        "Forward Power",
                        "222",
                        LoggingGetVarData_Snapshot,
                        (data) =>
                        {
                            // The four power fields start at offsets 0, 2, 4 and 6, so each
                            // occupies two bytes of the snapshot;
                            // LoggingParseVarData_PowerSnapshot receives only the start offset and
                            // does the decoding itself.
                            return LoggingParseVarData_PowerSnapshot(data, 0);
                        }),

                    new LoggingVariable(
                        "Reflected Power",
                        "222",
                        LoggingGetVarData_Snapshot,
                        (data) =>
                        {
                            return LoggingParseVarData_PowerSnapshot(data, 2);
                        }),

                    new LoggingVariable(
                        "Delivered Power",
                        "222",
                        LoggingGetVarData_Snapshot,
                        (data) =>
                        {
                            return LoggingParseVarData_PowerSnapshot(data, 4);
                        }),

                    new LoggingVariable(
                        "Setpoint",
                        "222",
                        LoggingGetVarData_Snapshot,
                        (data) =>
                        {
                            // Setpoint at offset 6 is the last two-byte power field; the impedance
                            // pair starts directly after it at 8.
                            return LoggingParseVarData_PowerSnapshot(data, 6);
                        }),

                    new LoggingVariable(
                        "Real Impedance (R)",
                        "222",
                        LoggingGetVarData_Snapshot,
                        (data) =>
                        {
                            // Offsets 8 and 12 leave four bytes between R and X, so a different
                            // helper from the power fields is used, and the frequency starts at
                            // 16, directly after X.
                            return LoggingParseVarData_ImpedanceSnapshot(data, 8);
                        }),

                    new LoggingVariable(
                        "Reactive Impedance (X)",
                        "222",
                        LoggingGetVarData_Snapshot,
                        (data) =>
                        {
                            return LoggingParseVarData_ImpedanceSnapshot(data, 12);
                        }),

                    new LoggingVariable(
                        "Actual Frequency (KHz)",
                        "222",
                        LoggingGetVarData_Snapshot,
                        (data) =>
                        {
                            // Read as a uint at offset 16, so it covers bytes 16 to 19; the four
                            // one-byte process status fields begin at 20, immediately after.
                            return LoggingParseVarData_Standard(data, 16, typeof(uint));
                        }),

                     new LoggingVariable(
                        "Regulation Mode",
                        "222",
                        LoggingGetVarData_Snapshot,
                        (data) =>
                        {
                            // Entries are not listed in offset order: this byte at 28 comes before
                            // the status bytes at 20 to 23. In this layout the control loop status
                            // occupies bytes 26 and 27, the two mode bytes follow at 28 and 29,
                            // and bytes 24 and 25 are not read by any AE entry.
                            return LoggingParseVarData_Standard(data, 28, typeof(byte));
                        }),

                    new LoggingVariable(
                        "Process Status 1",
                        "222",
                         LoggingGetVarData_Snapshot,
                        (data) =>
                        {
                            // Process Status 1 to 4 are single bytes at the consecutive offsets
                            // 20, 21, 22 and 23.
                            return LoggingParseVarData_Standard(data, 20, typeof(byte));
                        }),

                    new LoggingVariable(
                        "Process Status 2",
                        "222",
                        LoggingGetVarData_Snapshot,
                        (data) =>
                        {
                            return LoggingParseVarData_Standard(data, 21, typeof(byte));
                        }),

                    new LoggingVariable(
                        "Process Status 3",
                        "222",
                        LoggingGetVarData_Snapshot,
                        (data) =>
                        {
                            return LoggingParseVarData_Standard(data, 22, typeof(byte));
                        }),

                    new LoggingVariable(
                        "Process Status 4",
                        "222",
                        LoggingGetVarData_Snapshot,
                        (data) =>
                        {
                            return LoggingParseVarData_Standard(data, 23, typeof(byte));
                        }),

                    new LoggingVariable(
                        "Control Loop Status",
                        "222",
                        LoggingGetVarData_Snapshot,
                        (data) =>
                        {
                            // A UInt16 at 26 spans bytes 26 and 27, which is why Regulation Mode
                            // above starts at 28.
                            return LoggingParseVarData_Standard(data, 26, typeof(UInt16));
                        }),

                    new LoggingVariable(
                        "Control Mode",
                        "222",
                        LoggingGetVarData_Snapshot,
                        (data) =>
                        {
                            return LoggingParseVarData_Standard(data, 29, typeof(byte));
                        }),

                    new LoggingVariable(
                        "User Card Input Latch",
                        "222",
                        LoggingGetVarData_Snapshot,
                        (data) =>
                        {
                            // The two latch bytes at 30 and 31 close the run of single-byte
                            // fields; from 32 onward the table reads two-byte UInt16 channels.
                            return LoggingParseVarData_Standard(data, 30, typeof(byte));
                        }),

                    new LoggingVariable(
                        "User Card Output Latch",
                        "222",
                        LoggingGetVarData_Snapshot,
                        (data) =>
                        {
                            return LoggingParseVarData_Standard(data, 31, typeof(byte));
                        }),

                    new LoggingVariable(
                        "User Card DAC 1 State: CH 0",
                        "222",
                        LoggingGetVarData_Snapshot,
                        (data) =>
                        {
                            // The four DAC channels step by two bytes: 32, 34, 36, 38. Switching
                            // the type to a wider one would make each read overlap the next
                            // channel's bytes.
                            return LoggingParseVarData_Standard(data, 32, typeof(UInt16));
                        }),

                    new LoggingVariable(
                        "User Card DAC 1 State: CH 1",
                        "222",
                        LoggingGetVarData_Snapshot,
                        (data) =>
                        {
                            return LoggingParseVarData_Standard(data, 34, typeof(UInt16));
                        }),

                    new LoggingVariable(
                        "User Card DAC 1 State: CH 2",
                        "222",
                        LoggingGetVarData_Snapshot,
                        (data) =>
                        {
                            return LoggingParseVarData_Standard(data, 36, typeof(UInt16));
                        }),

                    new LoggingVariable(
                        "User Card DAC 1 State: CH 3",
                        "222",
                        LoggingGetVarData_Snapshot,
                        (data) =>
                        {
                            return LoggingParseVarData_Standard(data, 38, typeof(UInt16));
                        }),

                    new LoggingVariable(
                        "Motherboard Onboard ADC 1: CH 0",
                        "222",
                        LoggingGetVarData_Snapshot,
                        (data) =>
                        {
                            // Eight ADC channels run from 40 through 54 in steps of two, so
                            // channel n sits at 40 + 2n; for example, CH 5 is at 40 + 10 = 50.
                            return LoggingParseVarData_Standard(data, 40, typeof(UInt16));
                        }),

                    new LoggingVariable(
                        "Motherboard Onboard ADC 1: CH 1",
                        "222",
                        LoggingGetVarData_Snapshot,
                        (data) =>
                        {
                            return LoggingParseVarData_Standard(data, 42, typeof(UInt16));
                        }),

                     new LoggingVariable(
                        "Motherboard Onboard ADC 1: CH 2",
                        "222",
                        LoggingGetVarData_Snapshot,
                        (data) =>
                        {
                            return LoggingParseVarData_Standard(data, 44, typeof(UInt16));
                        }),

                     new LoggingVariable(
                        "Motherboard Onboard ADC 1: CH 3",
                        "222",
                        LoggingGetVarData_Snapshot,
                        (data) =>
                        {
                            return LoggingParseVarData_Standard(data, 46, typeof(UInt16));
                        }),

                     new LoggingVariable(
                        "Motherboard Onboard ADC 1: CH 4",
                        "222",
                        LoggingGetVarData_Snapshot,
                        (data) =>
                        {
                            return LoggingParseVarData_Standard(data, 48, typeof(UInt16));
                        }),

                     new LoggingVariable(
                        "Motherboard Onboard ADC 1: CH 5",
                        "222",
                        LoggingGetVarData_Snapshot,
                        (data) =>
                        {
                            return LoggingParseVarData_Standard(data, 50, typeof(UInt16));
                        }),

                     new LoggingVariable(
                        "Motherboard Onboard ADC 1: CH 6",
                        "222",
                        LoggingGetVarData_Snapshot,
                        (data) =>
                        {
                            return LoggingParseVarData_Standard(data, 52, typeof(UInt16));
                        }),

                     new LoggingVariable(
                        "Motherboard Onboard ADC 1: CH 7",
                        "222",
                        LoggingGetVarData_Snapshot,
                        (data) =>
                        {
                            return LoggingParseVarData_Standard(data, 54, typeof(UInt16));
                        }),
                     new LoggingVariable(
                        "DC Section ADC2: CH 0",
                        "222",
                        LoggingGetVarData_Snapshot,
                        (data) =>
                        {
                            // This group keeps the same two-byte stride from 56 to 70, starting
                            // directly after the previous ADC block ends at byte 55.
                            return LoggingParseVarData_Standard(data, 56, typeof(UInt16));
                        }),

                     new LoggingVariable(
                        "DC Section ADC2: CH 1",
                        "222",
                        LoggingGetVarData_Snapshot,
                        (data) =>
                        {
                            return LoggingParseVarData_Standard(data, 58, typeof(UInt16));
                        }),

                     new LoggingVariable(
                        "DC Section ADC2: CH 2",
                        "222",
                        LoggingGetVarData_Snapshot,
                        (data) =>
                        {
                            return LoggingParseVarData_Standard(data, 60, typeof(UInt16));
                        }),

                    new LoggingVariable(
                        "DC Section ADC2: CH 3",
                        "222",
                        LoggingGetVarData_Snapshot,
                        (data) =>
                        {
                            return LoggingParseVarData_Standard(data, 62, typeof(UInt16));
                        }),

                    new LoggingVariable(
                        "DC Section ADC2: CH 4",
                        "222",
                        LoggingGetVarData_Snapshot,
                        (data) =>
                        {
                            return LoggingParseVarData_Standard(data, 64, typeof(UInt16));
                        }),

                    new LoggingVariable(
                        "DC Section ADC2: CH 5",
                        "222",
                        LoggingGetVarData_Snapshot,
                        (data) =>
                        {
                            return LoggingParseVarData_Standard(data, 66, typeof(UInt16));
                        }),

                    new LoggingVariable(
                        "DC Section ADC2: CH 6",
                        "222",
                        LoggingGetVarData_Snapshot,
                        (data) =>
                        {
                            return LoggingParseVarData_Standard(data, 68, typeof(UInt16));
                        }),

                     new LoggingVariable(
                        "DC Section ADC2: CH 7",
                        "222",
                        LoggingGetVarData_Snapshot,
                        (data) =>
                        {
                            return LoggingParseVarData_Standard(data, 70, typeof(UInt16));
                        }),

                     new LoggingVariable(
                        "DC Rail DAC Monitor Status",
                        "222",
                        LoggingGetVarData_Snapshot,
                        (data) =>
                        {
                            // The three monitor status words sit at 72, 74 and 76; bytes 78 and 79
                            // are skipped, and the next entry starts at 80.
                            return LoggingParseVarData_Standard(data, 72, typeof(UInt16));
                        }),

                    new LoggingVariable(
                        "RF Bias DAC Primary Monitor Status",
                        "222",
                        LoggingGetVarData_Snapshot,
                        (data) =>
                        {
                            return LoggingParseVarData_Standard(data, 74, typeof(UInt16));
                        }),

                    new LoggingVariable(
                        "RF Bias DAC Secondary Monitor Status",
                        "222",
                        LoggingGetVarData_Snapshot,
                        (data) =>
                        {
                            return LoggingParseVarData_Standard(data, 76, typeof(UInt16));
                        }),

                    new LoggingVariable(
                        "User Card ADC: CH 0",
                        "222",
                        LoggingGetVarData_Snapshot,
                        (data) =>
                        {
                            // The User Card ADC channels restart the two-byte stride at 80: CH 0
                            // at 80, CH 1 at 82.
                            return LoggingParseVarData_Standard(data, 80, typeof(UInt16));
                        }),

                     new LoggingVariable(
                        "User Card ADC: CH 1",
                        "222",
                        LoggingGetVarData_Snapshot,
                        (data) =>
                        {
                            return LoggingParseVarData_Standard(data, 82, typeof(UInt16));
                        }),

                     new LoggingVariable(
                        "User Card ADC: CH 2/3",
                        "222",
                        LoggingGetVarData_Snapshot,
                        (data) =>
                        {
                            // This entry reads a single UInt16 at 84; bytes 86 and 87 are not
                            // read, and the next block starts at 88.
                            return LoggingParseVarData_Standard(data, 84, typeof(UInt16));
                        }),

                     new LoggingVariable(
                        "DC Section ADC1: CH 0",
                        "222",
                        LoggingGetVarData_Snapshot,
                        (data) =>
                        {
                            // DC Section ADC1 channels occupy bytes 88 to 95; no entry reads bytes
                            // 96 to 103, and the table resumes at 104.
                            return LoggingParseVarData_Standard(data, 88, typeof(UInt16));
                        }),

                     new LoggingVariable(
                        "DC Section ADC1: CH 1",
                        "222",
                        LoggingGetVarData_Snapshot,
                        (data) =>
                        {
                            return LoggingParseVarData_Standard(data, 90, typeof(UInt16));
                        }),

                    new LoggingVariable(
                        "DC Section ADC1: CH 2",
                        "222",
                        LoggingGetVarData_Snapshot,
                        (data) =>
                        {
                            return LoggingParseVarData_Standard(data, 92, typeof(UInt16));
                        }),

                     new LoggingVariable(
                        "DC Section ADC1: CH 3",
                        "222",
                        LoggingGetVarData_Snapshot,
                        (data) =>
                        {
                            return LoggingParseVarData_Standard(data, 94, typeof(UInt16));
                        }),

                     new LoggingVariable(
                        "RFC ADC: CH 0",
                        "222",
                        LoggingGetVarData_Snapshot,
                        (data) =>
                        {
                            // The RFC ADC pair at 104 and 106 are the last UInt16 fields read from
                            // the snapshot; the signed block that follows starts at 108.
                            return LoggingParseVarData_Standard(data, 104, typeof(UInt16));
                        }),

                     new LoggingVariable(
                        "RFC ADC: CH 1",
                        "222",
                        LoggingGetVarData_Snapshot,
                        (data) =>
                        {
                            return LoggingParseVarData_Standard(data, 106, typeof(UInt16));
                        }),

                     new LoggingVariable(
                        "Corrected Voltage - Reflected Q",
                        "222",
                        LoggingGetVarData_Snapshot,
                        (data) =>
                        {
                            // From 108 the fields are signed Int32 values four bytes apart (108,
                            // 112, 116, 120). The last one therefore ends at byte 123, and the
                            // snapshot reply must hold at least 124 bytes for every AE snapshot
                            // entry to find its data.
                            return LoggingParseVarData_Standard(data, 108, typeof(Int32));
                        }),

                     new LoggingVariable(
                        "Corrected Voltage - Reflected I",
                        "222",
                        LoggingGetVarData_Snapshot,
                        (data) =>
                        {
                            return LoggingParseVarData_Standard(data, 112, typeof(Int32));
                        }),

                     new LoggingVariable(
                        "Corrected Voltage - Forward Q",
                        "222",
                        LoggingGetVarData_Snapshot,
                        (data) =>
                        {
                            return LoggingParseVarData_Standard(data, 116, typeof(Int32));
                        }),

                     new LoggingVariable(
                        "Corrected Voltage - Forward I",
                        "222",
                        LoggingGetVarData_Snapshot,
                        (data) =>
                        {
                            return LoggingParseVarData_Standard(data, 120, typeof(Int32));
                        }),

                     new LoggingVariable(
                        "Corrected Power - Reflected Q",
                        "182-2",
                        ()=>LoggingGetVarData_CmdStandard(182, new byte[] { 2 }),
                        (data) =>
                        {
                            return LoggingParseVarData_Standard(data, 0, typeof(Int32));
                        }),

                     new LoggingVariable(
                        "Corrected Power - Reflected I",
                        "182-2",
                        ()=>LoggingGetVarData_CmdStandard(182, new byte[] { 2 }),
                        (data) =>
                        {
                            return LoggingParseVarData_Standard(data, 4, typeof(Int32));
                        }),

                     new LoggingVariable(
                        "Corrected Power - Forward Q",
                        "182-2",
                        ()=>LoggingGetVarData_CmdStandard(182, new byte[] { 2 }),
                        (data) =>
                        {
                            return LoggingParseVarData_Standard(data, 8, typeof(Int32));
                        }),

                     new LoggingVariable(
                        "Corrected Power - Forward I",
                        "182-2",
                        ()=>LoggingGetVarData_CmdStandard(182, new byte[] { 2 }),
                        (data) =>
                        {
                            return LoggingParseVarData_Standard(data, 12, typeof(Int32));
                        }),

                    new LoggingVariable(
                        "Phase 1 Line Voltage",
                        "207-9",
                        ()=>LoggingGetVarData_CmdStandard(207, new byte[] { 9, 0, 0, 0 }),
                        (data) =>
                        {
                            // Command 207 is sent with a four-byte argument whose first byte is 9
                            // and whose other bytes are zero; the label carries only that first
                            // byte. The three phase voltages are UInt16 values at offsets 0, 2 and
                            // 4 of this reply.
                            return LoggingParseVarData_Standard(data, 0, typeof(UInt16));
                        }),

                     new LoggingVariable(
                        "Phase 2 Line Voltage",
                        "207-9",
                        ()=>LoggingGetVarData_CmdStandard(207, new byte[] { 9, 0, 0, 0 }),
                        (data) =>
                        {
                            return LoggingParseVarData_Standard(data, 2, typeof(UInt16));
                        }),

                     new LoggingVariable(
                        "Phase 3 Line Voltage",
                        "207-9",
                        ()=>LoggingGetVarData_CmdStandard(207, new byte[] { 9, 0, 0, 0 }),
                        (data) =>
                        {
                            return LoggingParseVarData_Standard(data, 4, typeof(UInt16));
                        }),

                     new LoggingVariable(
                        "Warnings",
                        "223-2",
                        ()=>LoggingGetVarData_CmdStandard(223, new byte[] { 2 }),
                        LoggingParseVarData_CodeList),

                     new LoggingVariable(
                        "Faults",
                        "223-1",
                        ()=>LoggingGetVarData_CmdStandard(223, new byte[] { 1 }),
                        LoggingParseVarData_CodeList),

                     new LoggingVariable(
                        "Coldplate Temperature(°C)",
                        "228-0",
                        ()=>LoggingGetVarData_CmdStandard(228, new byte[] { 0 }),
                        (data) =>
                        {
                            // The Warnings and Faults entries just above send command 223 with
                            // argument 2 or 1 and pass the whole reply to
                            // LoggingParseVarData_CodeList as a method group, so no offset is
                            // chosen for them. Each temperature entry sends command 228 with a
                            // one-byte selector (here 0) and reads at offset 0 of its own reply,
                            // so the selector alone decides which reading comes back.
                            return LoggingParseVarData_Temperatures(data, 0);
                        }),

                     new LoggingVariable(
                        "DC Coldplate Inv 1 Thermistor Temperature",
                        "228-1",
                        ()=>LoggingGetVarData_CmdStandard(228, new byte[] { 1 }),
                        (data) =>
                        {
                            // The inverter 1 thermistors use selectors 1 to 4. Their
                            // second-inverter counterparts added below use 17 to 20, each sixteen
                            // more than its inverter 1 match; for example, the DC coldplate goes
                            // from 1 to 1 + 16 = 17.
                            return LoggingParseVarData_Temperatures(data, 0);
                        }),

                     new LoggingVariable(
                        "RF Coldplate Inv 1 Thermistor Temperature",
                        "228-2",
                        ()=>LoggingGetVarData_CmdStandard(228, new byte[] { 2 }),
                        (data) =>
                        {
                            return LoggingParseVarData_Temperatures(data, 0);
                        }),

                     new LoggingVariable(
                        "Ambient Inv 1 Thermistor Temperature",
                        "228-3",
                        ()=>LoggingGetVarData_CmdStandard(228, new byte[] { 3 }),
                        (data) =>
                        {
                            return LoggingParseVarData_Temperatures(data, 0);
                        }),

                     new LoggingVariable(
                        "Heated Inv 1 Thermistor Temperature",
                        "228-4",
                        ()=>LoggingGetVarData_CmdStandard(228, new byte[] { 4 }),
                        (data) =>
                        {
                            // Heated Inv 1, at selector 4, is the last entry of the initializer;
                            // any second-inverter entries are appended after it.
                            return LoggingParseVarData_Temperatures(data, 0);
                        }),
                };

                // Checked only in AE mode; the other branch never adds these entries, even when
                // the flag is set. The flag is read only while this method runs, so a later change
                // takes effect only when the list is rebuilt.
                if (Features.TwoInverters)
                {
                    // Each Add appends in written order, so the second-inverter temperatures
                    // follow the same sequence as the inverter 1 ones: DC coldplate, RF coldplate,
                    // ambient, heated.
                    LoggingEntries.Add(new LoggingVariable(
                        "DC Coldplate Inv 2 Thermistor Temperature",
                        "228-17",
                        ()=>LoggingGetVarData_CmdStandard(228, new byte[] { 17 }),
                        (data) =>
                        {
                            return LoggingParseVarData_Temperatures(data, 0);
                        }));

                    LoggingEntries.Add(new LoggingVariable(
                        "RF Coldplate Inv 2 Thermistor Temperature",
                        "228-18",
                        ()=>LoggingGetVarData_CmdStandard(228, new byte[] { 18 }),
                        (data) =>
                        {
                            return LoggingParseVarData_Temperatures(data, 0);
                        }));

                    LoggingEntries.Add(new LoggingVariable(
                        "Ambient Inv 2 Thermistor Temperature",
                        "228-19",
                        ()=>LoggingGetVarData_CmdStandard(228, new byte[] { 19 }),
                        (data) =>
                        {
                            return LoggingParseVarData_Temperatures(data, 0);
                        }));

                    LoggingEntries.Add(new LoggingVariable(
                        "Heated Inv 2 Thermistor Temperature",
                        "228-20",
                        ()=>LoggingGetVarData_CmdStandard(228, new byte[] { 20 }),
                        (data) =>
                        {
                            // Selector 20 pairs with selector 4 for inverter 1; the parse offset
                            // stays 0 because each selector gets its own reply.
                            return LoggingParseVarData_Temperatures(data, 0);
                        }));
                }
            }
            else
                LoggingEntries = new List<LoggingEntry>()
                {
                    new LoggingVariable(
                        "Forward Power",
                        "219",
                        LoggingGetVarData_Snapshot,
                        (data) =>
                        {
                            // The first seven fields sit at the same offsets as in the AE table
                            // (power at 0 to 6, impedance at 8 and 12, frequency at 16). This
                            // table labels them "219" but calls the same
                            // LoggingGetVarData_Snapshot delegate, so the difference between the
                            // two mode layouts lies in the reply, not in this table.
                            return LoggingParseVarData_PowerSnapshot(data, 0);
                        }),

                    new LoggingVariable(
                        "Reflected Power",
                        "219",
                        LoggingGetVarData_Snapshot,
                        (data) =>
                        {
                            return LoggingParseVarData_PowerSnapshot(data, 2);
                        }),

                    new LoggingVariable(
                        "Delivered Power",
                        "219",
                        LoggingGetVarData_Snapshot,
                        (data) =>
                        {
                            return LoggingParseVarData_PowerSnapshot(data, 4);
                        }),

                    new LoggingVariable(
                        "Setpoint",
                        "219",
                        LoggingGetVarData_Snapshot,
                        (data) =>
                        {
                            return LoggingParseVarData_PowerSnapshot(data, 6);
                        }),

                    new LoggingVariable(
                        "Real Impedance (R)",
                        "219",
                        LoggingGetVarData_Snapshot,
                        (data) =>
                        {
                            return LoggingParseVarData_ImpedanceSnapshot(data, 8);
                        }),

                    new LoggingVariable(
                        "Reactive Impedance (X)",
                        "219",
                        LoggingGetVarData_Snapshot,
                        (data) =>
                        {
                            return LoggingParseVarData_ImpedanceSnapshot(data, 12);
                        }),

                    new LoggingVariable(
                        "Actual Frequency (KHz)",
                        "219",
                        LoggingGetVarData_Snapshot,
                        (data) =>
                        {
                            return LoggingParseVarData_Standard(data, 16, typeof(uint));
                        }),

                     new LoggingVariable(
                        "Regulation Mode",
                        "219",
                        LoggingGetVarData_Snapshot,
                        (data) =>
                        {
                            // In this layout, Regulation Mode is at 24 and Control Mode at 25,
                            // directly after the four status bytes; the AE table reads these at 28
                            // and 29 instead.
                            return LoggingParseVarData_Standard(data, 24, typeof(byte));
                        }),

                    new LoggingVariable(
                        "Process Status 1",
                        "219",
                         LoggingGetVarData_Snapshot,
                        (data) =>
                        {
                            return LoggingParseVarData_Standard(data, 20, typeof(byte));
                        }),

                    new LoggingVariable(
                        "Process Status 2",
                        "219",
                        LoggingGetVarData_Snapshot,
                        (data) =>
                        {
                            return LoggingParseVarData_Standard(data, 21, typeof(byte));
                        }),

                    new LoggingVariable(
                        "Process Status 3",
                        "219",
                        LoggingGetVarData_Snapshot,
                        (data) =>
                        {
                            return LoggingParseVarData_Standard(data, 22, typeof(byte));
                        }),

                    new LoggingVariable(
                        "Process Status 4",
                        "219",
                        LoggingGetVarData_Snapshot,
                        (data) =>
                        {
                            return LoggingParseVarData_Standard(data, 23, typeof(byte));
                        }),

                    new LoggingVariable(
                        "Control Mode",
                        "219",
                        LoggingGetVarData_Snapshot,
                        (data) =>
                        {
                            // Control Mode at 25 is the last snapshot field read in this mode, so
                            // this table needs only the first 26 bytes of the reply. It has no
                            // control loop status, latch, DAC or ADC entries.
                            return LoggingParseVarData_Standard(data, 25, typeof(byte));
                        }),

                     new LoggingVariable(
                        "Warnings",
                        "223-2",
                        ()=>LoggingGetVarData_CmdStandard(223, new byte[] { 2 }),
                        LoggingParseVarData_CodeList),

                     new LoggingVariable(
                        "Faults",
                        "223-1",
                        ()=>LoggingGetVarData_CmdStandard(223, new byte[] { 1 }),
                        LoggingParseVarData_CodeList),

                     new LoggingVariable(
                        "Coldplate Temperature(°C)",
                        "228-0",
                        ()=>LoggingGetVarData_CmdStandard(228, new byte[] { 0 }),
                        (data) =>
                        {
                            // This mode logs only selector 0 of command 228, alongside the same
                            // warning and fault requests as AE mode. It never checks
                            // Features.TwoInverters, so the list always ends with this sixteenth
                            // entry.
                            return LoggingParseVarData_Temperatures(data, 0);
                        }),
                };
        }
    }
}
