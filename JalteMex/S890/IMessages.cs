using System.Text.Json.Serialization;
#pragma warning disable S101        // stupid complaint "identifier should be in PascalCase"

namespace JalteMex.S890;

/// <summary>
/// Contains pipe classes for both Server and Client programs.
/// </summary>
public interface IMessages
{
    /// <summary>
    /// Class sent to server to request information.
    /// </summary>
    [JsonDerivedType(typeof(MsgBase), "MsgBase")]
    [JsonDerivedType(typeof(MsgGetConfig), "MsgGetConfig")]
    [JsonDerivedType(typeof(MsgGetStatus), "MsgGetStatus")]
    [JsonDerivedType(typeof(MsgGetCellValue), "MsgGetCellValue")]
    [JsonDerivedType(typeof(MsgGetReformAFlow), "MsgGetReformAFlow")]
    [JsonDerivedType(typeof(MsgGetReformCFlow), "MsgGetReformCFlow")]
    [JsonDerivedType(typeof(MsgGetAux892), "MsgGetAux892")]
    [JsonDerivedType(typeof(MsgGetAuxControl), "MsgGetAuxControl")]
    [JsonDerivedType(typeof(MsgGet880Status), "MsgGet880Status")]
    [JsonDerivedType(typeof(MsgGet880HFRPoint), "MsgGet880HFRPoint")]
    [JsonDerivedType(typeof(MsgGet880SweepPoint), "MsgGet880SweepPoint")]
    [JsonDerivedType(typeof(MsgGetStandby), "MsgGetStandby")]
    [JsonDerivedType(typeof(MsgGet885Status), "MsgGet885Status")]
    [JsonDerivedType(typeof(MsgGet885EIPoint), "MsgGet885EIPoint")]
    [JsonDerivedType(typeof(MsgGet880_885Status), "MsgGet880_885Status")]           // identical to MsgGet885Status
    [JsonDerivedType(typeof(MsgGet880_885SweepPoint), "MsgGet880_885SweepPoint")]   // identical to MsgGet880SweepPoint
    public class MsgBase();

    /// <summary>
    /// Empty requests are meaningful only through their tag. Renaming the class keeps the wire
    /// format, because the tag is the string literal on MsgBase, not the class name.
    /// </summary>
    public class MsgGetConfig : MsgBase;

    /// <summary>
    /// Sent as a request, yet it can also change server state when ClearAlarms is true.
    /// </summary>
    public class MsgGetStatus : MsgBase {
        /// <summary>
        /// Defaults to false when the JSON omits it, so a bare status request never clears alarms.
        /// </summary>
        public bool ClearAlarms { get; set; }
    }

    /// <summary>
    /// A missing PointNumber deserializes as 0, which falls inside the live-only range rather than
    /// being rejected here.
    /// </summary>
    public class MsgGetCellValue : MsgBase {
        /// <summary>
        /// 0-7 (live only) or 11-23 (both live and generated)
        /// </summary>
        public int PointNumber { get; set; }
    }

    /// <summary>
    /// Request-only. The matching setter is MsgSetReformAFlow, which carries the five gas values.
    /// </summary>
    public class MsgGetReformAFlow : MsgBase;

    public class MsgGetReformCFlow : MsgBase;

    public class MsgGetAux892 : MsgBase;

    public class MsgGetAuxControl : MsgBase;

    public class MsgGet880Status : MsgBase;

    public class MsgGet880HFRPoint : MsgBase;

    public class MsgGet880SweepPoint : MsgBase;

    public class MsgGetStandby : MsgBase;
    
    public class MsgGet885Status : MsgBase;

    public class MsgGet885EIPoint : MsgBase;

    /// <summary>
    /// Registered with its own tag even though it has the same shape as MsgGet885Status, so the
    /// server can tell the two apart.
    /// </summary>
    public class MsgGet880_885Status : MsgBase;

    /// <summary>
    /// Same as above: it has the shape of MsgGet880SweepPoint but keeps a separate tag.
    /// </summary>
    public class MsgGet880_885SweepPoint : MsgBase;

    /// <summary>
    /// Class sent to server, causing it to call an async function that has a PreProcessMessage case
    /// </summary>
    [JsonDerivedType(typeof(MsgAsyncBase), "MsgAsyncBase")]
    [JsonDerivedType(typeof(MsgTerminate), "MsgTerminate")]
    [JsonDerivedType(typeof(MsgSetMeasRate), "MsgSetMeasRate")]
    [JsonDerivedType(typeof(MsgSetCellType), "MsgSetCellType")]
    [JsonDerivedType(typeof(MsgSetCellLimits), "MsgSetCellLimits")]
    [JsonDerivedType(typeof(MsgSetPSTATRelay), "MsgSetPSTATRelay")]
    [JsonDerivedType(typeof(MsgSetLoadMode), "MsgSetLoadMode")]
    [JsonDerivedType(typeof(MsgSetLoadControl), "MsgSetLoadControl")]
    [JsonDerivedType(typeof(MsgSetLoadLock), "MsgSetLoadLock")]
    [JsonDerivedType(typeof(MsgSetLoadIRLock), "MsgSetLoadIRLock")]
    [JsonDerivedType(typeof(MsgSetBandwidth), "MsgSetBandwidth")]
    [JsonDerivedType(typeof(MsgSetExtAtten), "MsgSetExtAtten")]
    [JsonDerivedType(typeof(MsgSetGasMode), "MsgSetGasMode")]
    [JsonDerivedType(typeof(MsgSetGasFlow), "MsgSetGasFlow")]
    [JsonDerivedType(typeof(MsgSetGasFlowMultiply), "MsgSetGasFlowMultiply")]
    [JsonDerivedType(typeof(MsgSetGasFlowRamp), "MsgSetGasFlowRamp")]
    [JsonDerivedType(typeof(MsgSetReformAMode), "MsgSetReformAMode")]
    [JsonDerivedType(typeof(MsgSetReformAFlow), "MsgSetReformAFlow")]
    [JsonDerivedType(typeof(MsgSetReformCMode), "MsgSetReformCMode")]
    [JsonDerivedType(typeof(MsgSetReformCFlow), "MsgSetReformCFlow")]
    [JsonDerivedType(typeof(MsgSetTemperature), "MsgSetTemperature")]
    [JsonDerivedType(typeof(MsgSetTemperatureLimits), "MsgSetTemperatureLimits")]
    [JsonDerivedType(typeof(MsgSetTemperatureMinLimits), "MsgSetTemperatureMinLimits")]
    [JsonDerivedType(typeof(MsgSetTemperatureMode), "MsgSetTemperatureMode")]
    [JsonDerivedType(typeof(MsgSetTemperatureRamp), "MsgSetTemperatureRamp")]
    [JsonDerivedType(typeof(MsgSetArbList), "MsgSetArbList")]
    [JsonDerivedType(typeof(MsgSetArbRepeat), "MsgSetArbRepeat")]
    [JsonDerivedType(typeof(MsgSetErrorClear), "MsgSetErrorClear")]
    [JsonDerivedType(typeof(MsgSetGasBurp), "MsgSetGasBurp")]
    [JsonDerivedType(typeof(MsgSetAlarm), "MsgSetAlarm")]
    [JsonDerivedType(typeof(MsgSetSlopeI), "MsgSetSlopeI")]
    [JsonDerivedType(typeof(MsgSetSlopeE), "MsgSetSlopeE")]
    [JsonDerivedType(typeof(MsgSetSlopeP), "MsgSetSlopeP")]
    [JsonDerivedType(typeof(MsgSetGasWetDry), "MsgSetGasWetDry")]
    [JsonDerivedType(typeof(MsgSet890Bits), "MsgSet890Bits")]
    [JsonDerivedType(typeof(MsgSetGasPressureMode), "MsgSetGasPressureMode")]
    [JsonDerivedType(typeof(MsgSetGasPressure), "MsgSetGasPressure")]
    [JsonDerivedType(typeof(MsgSetGasPressure2), "MsgSetGasPressure2")]
    [JsonDerivedType(typeof(MsgSetClampPressure), "MsgSetClampPressure")]
    [JsonDerivedType(typeof(MsgSetFastPurge), "MsgSetFastPurge")]
    [JsonDerivedType(typeof(MsgTriggerFastPurge), "MsgTriggerFastPurge")]
    [JsonDerivedType(typeof(MsgSetAuxControl), "MsgSetAuxControl")]
    [JsonDerivedType(typeof(MsgSet880HFR), "MsgSet880HFR")]
    [JsonDerivedType(typeof(MsgSet880SweepClear), "MsgSet880SweepClear")]
    [JsonDerivedType(typeof(MsgSet880SweepAdd), "MsgSet880SweepAdd")]
    [JsonDerivedType(typeof(MsgSet880SweepMode), "MsgSet880SweepMode")]
    [JsonDerivedType(typeof(MsgSet880Mux), "MsgSet880Mux")]
    [JsonDerivedType(typeof(MsgSet890eCurrentRange), "MsgSet890eCurrentRange")]
    [JsonDerivedType(typeof(MsgSetPumpFlow), "MsgSetPumpFlow")]
    [JsonDerivedType(typeof(MsgSetPumpFlowC), "MsgSetPumpFlowC")]
    [JsonDerivedType(typeof(MsgSet890eMux), "MsgSet890eMux")]
    [JsonDerivedType(typeof(MsgSetStandby), "MsgSetStandby")]
    [JsonDerivedType(typeof(MsgResetStandby), "MsgResetStandby")]
    [JsonDerivedType(typeof(MsgSet885Clear), "MsgSet885Clear")]
    [JsonDerivedType(typeof(MsgSet885AddOC), "MsgSet885AddOC")]
    [JsonDerivedType(typeof(MsgSet885AddPStatic), "MsgSet885AddPStatic")]
    [JsonDerivedType(typeof(MsgSet885AddPCycle), "MsgSet885AddPCycle")]
    [JsonDerivedType(typeof(MsgSet885AddGStatic), "MsgSet885AddGStatic")]
    [JsonDerivedType(typeof(MsgSet885AddGCycle), "MsgSet885AddGCycle")]
    [JsonDerivedType(typeof(MsgSet885AddRepeatBegin), "MsgSet885AddRepeatBegin")]
    [JsonDerivedType(typeof(MsgSet885AddRepeatEnd), "MsgSet885AddRepeatEnd")]
    [JsonDerivedType(typeof(MsgSet885Pstat), "MsgSet885Pstat")]
    [JsonDerivedType(typeof(MsgSet885Limits), "MsgSet885Limits")]
    [JsonDerivedType(typeof(MsgSet885Mode), "MsgSet885Mode")]
    [JsonDerivedType(typeof(MsgSet885Term), "MsgSet885Term")]
    [JsonDerivedType(typeof(MsgSet885Booster), "MsgSet885Booster")]
    [JsonDerivedType(typeof(MsgSetMultiGas), "MsgSetMultiGas")]
    [JsonDerivedType(typeof(MsgSet894Bits), "MsgSet894Bits")]
    [JsonDerivedType(typeof(MsgSetDrainFill), "MsgSetDrainFill")]
    [JsonDerivedType(typeof(MsgSet880_885SweepClear), "MsgSet880_885SweepClear")]
    [JsonDerivedType(typeof(MsgSet880_885SweepAdd), "MsgSet880_885SweepAdd")]
    [JsonDerivedType(typeof(MsgSet880_885SweepMode), "MsgSet880_885SweepMode")]
    [JsonDerivedType(typeof(MsgSetPSRelay), "MsgSetPSRelay")]
    [JsonDerivedType(typeof(MsgSetPSOn), "MsgSetPSOn")]
    [JsonDerivedType(typeof(MsgSetPSControl), "MsgSetPSControl")]
    [JsonDerivedType(typeof(MsgSetPSLimits), "MsgSetPSLimits")]
    [JsonDerivedType(typeof(MsgSetPSBoost), "MsgSetPSBoost")]
    [JsonDerivedType(typeof(MsgSetPSBoostLimits), "MsgSetPSBoostLimits")]
    [JsonDerivedType(typeof(MsgSimulateUnhandledException), "MsgSimulateUnhandledException")]
    public class MsgAsyncBase();

    // Session
    public class MsgTerminate : MsgAsyncBase;

    // S890
    public class MsgSetMeasRate : MsgAsyncBase {
        /// <summary>
        /// [hppcs-gen] Range: 0.5 to 1000.0
        /// </summary>
        public double MaxT { get; set; }

        /// <summary>
        /// [hppcs-gen] Range: 0.001 to 600.0
        /// </summary>
        public double MinT { get; set; }

        /// <summary>
        /// [hppcs-gen] Range: 0.0005 to 200.0
        /// </summary>
        public double DeltaE { get; set; }

        /// <summary>
        /// [hppcs-gen] Range: 1e-8 to 15.0
        /// </summary>
        public double DeltaI { get; set; }

        /// <summary>
        /// [hppcs-gen] Range: True to False
        /// </summary>
        public bool UseDeltaI { get; set; }

        /// <summary>
        /// [hppcs-gen] Range: True to False
        /// </summary>
        public bool UseDeltaE { get; set; }

        /// <summary>
        /// [hppcs-gen] Range: 1 to 128
        /// </summary>
        public int AvgNo { get; set; }
    }

    /// <summary>
    /// Both values are plain numbers with no unit enforcement. A missing property arrives as 0,
    /// which is below both documented minimums, 3.0 and 1.
    /// </summary>
    public class MsgSetCellType : MsgAsyncBase {
        /// <summary>
        /// [hppcs-gen] Range: 3.0 to 300.0
        /// </summary>
        public double SurfaceArea { get; set; }

        /// <summary>
        /// [hppcs-gen] Range: 1 to 20
        /// </summary>
        public int StackNo { get; set; }
    }

    /// <summary>
    /// Each shutdown field pairs with a working limit, for example MinE and ShutDownE, MaxI and
    /// ShutDownI. No check here keeps either value on the right side of the other.
    /// </summary>
    public class MsgSetCellLimits : MsgAsyncBase {
        /// <summary>
        /// [hppcs-gen] Range: -20 to 10
        /// </summary>
        public double MinE { get; set; }

        /// <summary>
        /// [hppcs-gen] Range: -20 to 20
        /// </summary>
        public double ShutDownE { get; set; }

        /// <summary>
        /// [hppcs-gen] Range: 0.02 to 120
        /// </summary>
        public double MaxI { get; set; }

        /// <summary>
        /// [hppcs-gen] Range: 0.1 to 120
        /// </summary>
        public double ShutDownI { get; set; }

        /// <summary>
        /// [hppcs-gen] Range: 0.1 to 15000
        /// </summary>
        public double MaxP { get; set; }

        /// <summary>
        /// [hppcs-gen] Range: 0.1 to 20000
        /// </summary>
        public double ShutDownP { get; set; }

        /// <summary>
        /// [hppcs-gen] Range: 0 to 200
        /// </summary>
        public double ShutDownTMP { get; set; }
    }

    /// <summary>
    /// NewMode is the int value of the named enum. Both ends must agree on the numbering, because
    /// JSON carries only the number.
    /// </summary>
    public class MsgSetPSTATRelay : MsgAsyncBase {
        /// <summary>
        /// [hppcs-gen] TORVAVOStandardBuilder.PSTATRelayMode
        /// </summary>
        public int NewMode { get; set; }
    }

    public class MsgSetLoadMode : MsgAsyncBase {
        /// <summary>
        /// [hppcs-gen] TORVAVOStandardBuilder.LoadModeEnum
        /// </summary>
        public int NewMode { get; set; }
    }

    public class MsgSetLoadControl : MsgAsyncBase {
        /// <summary>
        /// [hppcs-gen] TORVAVOStandardBuilder.ControlModeEnum
        /// </summary>
        public int NewMode { get; set; }

        /// <summary>
        /// [hppcs-gen] Range: -20 to 24
        /// </summary>
        public double NewValue { get; set; }
    }

    /// <summary>
    /// The LockModeEnum here and the LockMode on the IR lock are different names. Keep each message
    /// bound to its own mapping.
    /// </summary>
    public class MsgSetLoadLock: MsgAsyncBase {
        /// <summary>
        /// [hppcs-gen] TORVAVOStandardBuilder.LockModeEnum
        /// </summary>
        public int NewMode { get; set; }
    }

    public class MsgSetLoadIRLock: MsgAsyncBase {
        /// <summary>
        /// [hppcs-gen] TORVAVOStandardBuilder.LockMode
        /// </summary>
        public int NewMode { get; set; }
    }

    public class MsgSetBandwidth : MsgAsyncBase {
        /// <summary>
        /// [hppcs-gen] TORVAVOStandardBuilder.BandwidthEnum
        /// </summary>
        public int NewMode { get; set; }
    }

    public class MsgSetExtAtten : MsgAsyncBase {
        /// <summary>
        /// [hppcs-gen] TORVAVOStandardBuilder.ExtAtten
        /// </summary>
        public int NewMode { get; set; }
    }

    /// <summary>
    /// The mode travels as an int. Adding enum members on one side only makes the other side
    /// receive an unknown number.
    /// </summary>
    public class MsgSetGasMode : MsgAsyncBase {
        /// <summary>
        /// [hppcs-gen] TORVAVOStandardBuilder.GasMode
        /// </summary>
        public int NewMode { get; set; }
    }

    /// <summary>
    /// Each side takes a minimum, an offset and a slope. Offsets may be negative, down to -10000
    /// sccm, while minimums stay at zero or above.
    /// </summary>
    public class MsgSetGasFlow : MsgAsyncBase {
        /// <summary>
        /// [hppacs-gen] Range: 0 to 200000 sccm
        /// </summary>
        public double AnodeMin { get; set; }

        /// <summary>
        /// [hppacs-gen] Range: -10000 to 10000 sccm
        /// </summary>
        public double AnodeOffset { get; set; }

        /// <summary>
        /// [hppacs-gen] Range: 0 to 500 (unitless)
        /// </summary>
        public double AnodeSlope { get; set; }

        /// <summary>
        /// [hppacs-gen] Range: 0 to 200000 sccm
        /// </summary>
        public double CathodeMin { get; set; }

        /// <summary>
        /// [hppacs-gen] Range: -10000 to 10000 sccm
        /// </summary>
        public double CathodeOffset { get; set; }

        /// <summary>
        /// [hppacs-gen] Range: 0 to 500 (unitless)
        /// </summary>
        public double CathodeSlope { get; set; }
    }

    /// <summary>
    /// The range notes mark both values as not used. The fields stay only so the message keeps its
    /// wire shape.
    /// </summary>
    public class MsgSetGasFlowMultiply : MsgAsyncBase {
        /// <summary>
        /// [hppacs-gen] Range: not used!
        /// </summary>
        public double AnodeMultiply { get; set; }

        /// <summary>
        /// [hppacs-gen] Range: not used!
        /// </summary>
        public double CathodeMultiply { get; set; }
    }

    /// <summary>
    /// Also marked not used, and kept for the same reason.
    /// </summary>
    public class MsgSetGasFlowRamp : MsgAsyncBase {
        /// <summary>
        /// [hppacs-gen] Range: not used!
        /// </summary>
        public double AnodeRampRate { get; set; }

        /// <summary>
        /// [hppacs-gen] Range: not used!
        /// </summary>
        public double CathodeRampRate { get; set; }
    }

    /// <summary>
    /// Not listed as a derived type on MsgAsyncBase, so only MsgSetReformAMode and
    /// MsgSetReformCMode can go over the pipe. Serializing a plain MsgSetReformMode through the
    /// base type makes System.Text.Json throw NotSupportedException, because it has no type tag for
    /// it.
    /// </summary>
    public class MsgSetReformMode: MsgAsyncBase {
        /// <summary>
        /// Carries no range note, unlike its neighbours. Whatever int arrives is passed through as
        /// is.
        /// </summary>
        public int NewMode { get; set; }
    }

    /// <summary>
    /// Carries no members of its own. Only the type tag tells the server which side the mode
    /// applies to, so the tag string must stay distinct from the C variant.
    /// </summary>
    public class MsgSetReformAMode : MsgSetReformMode;

    public class MsgSetReformCMode : MsgSetReformMode;

    /// <summary>
    /// Not registered on MsgAsyncBase either. The A and C subclasses carry the wire tag and inherit
    /// all six properties, so a new field added here reaches both sides only after client and
    /// server are rebuilt together.
    /// </summary>
    public class MsgSetReformFlow: MsgAsyncBase {
        /// <summary>
        /// [hppacs-gen] Range: 0 to 20000 sccm
        /// </summary>
        public double Gas1 { get; set; }

        /// <summary>
        /// [hppacs-gen] Range: 0 to 20000 sccm
        /// </summary>
        public double Gas2 { get; set; }

        /// <summary>
        /// [hppacs-gen] Range: 0 to 20000 sccm
        /// </summary>
        public double Gas3 { get; set; }

        /// <summary>
        /// [hppacs-gen] Range: 0 to 20000 sccm
        /// </summary>
        public double Gas4 { get; set; }

        /// <summary>
        /// [hppacs-gen] Range: 0 to 20000 sccm
        /// </summary>        
        public double Gas5 { get; set; }

        /// <summary>
        /// [hppacs-gen] TORVAVOStandardBuilder.ReformateCalcEnum
        /// </summary>
        public int CalcMode { get; set; }
    }

    /// <summary>
    /// Same shape as MsgSetReformCFlow. The "MsgSetReformAFlow" tag alone picks the target, so
    /// swapping the two tag strings would silently cross the A and C settings.
    /// </summary>
    public class MsgSetReformAFlow : MsgSetReformFlow;

    public class MsgSetReformCFlow : MsgSetReformFlow;

    /// <summary>
    /// These are setpoints capped at 200 C. MsgSetTemperatureLimits allows up to 250 C, so a limit
    /// can sit above any valid setpoint.
    /// </summary>
    public class MsgSetTemperature : MsgAsyncBase {
        /// <summary>
        /// [hppacs-gen] Range: 0 to 200 C
        /// </summary>
        public double Temp1 { get; set; }

        /// <summary>
        /// [hppacs-gen] Range: 0 to 200 C
        /// </summary>
        public double Temp2 { get; set; }

        /// <summary>
        /// [hppacs-gen] Range: 0 to 200 C
        /// </summary>
        public double Temp3 { get; set; }

        /// <summary>
        /// [hppacs-gen] Range: 0 to 200 C
        /// </summary>
        public double Temp4 { get; set; }
    }

    public class MsgSetTemperatureLimits : MsgAsyncBase {
        /// <summary>
        /// [hppacs-gen] Range: 0 to 250 C
        /// </summary>
        public double Temp1 { get; set; }

        /// <summary>
        /// [hppacs-gen] Range: 0 to 250 C
        /// </summary>
        public double Temp2 { get; set; }

        /// <summary>
        /// [hppacs-gen] Range: 0 to 250 C
        /// </summary>
        public double Temp3 { get; set; }

        /// <summary>
        /// [hppacs-gen] Range: 0 to 250 C
        /// </summary>
        public double Temp4 { get; set; }
    }

    public class MsgSetTemperatureMinLimits : MsgAsyncBase {
        /// <summary>
        /// [hppacs-gen] Range: 0 to 250 C
        /// </summary>
        public double Temp1 { get; set; }

        /// <summary>
        /// [hppacs-gen] Range: 0 to 250 C
        /// </summary>
        public double Temp2 { get; set; }

        /// <summary>
        /// [hppacs-gen] Range: 0 to 250 C
        /// </summary>
        public double Temp3 { get; set; }

        /// <summary>
        /// [hppacs-gen] Range: 0 to 250 C
        /// </summary>
        public double Temp4 { get; set; }
    }

    /// <summary>
    /// TempN takes the auto/off enum, and FollowN takes 0 to 3 for the same channel index. Both
    /// groups are indexed 1 to 4 in the same order.
    /// </summary>
    public class MsgSetTemperatureMode : MsgAsyncBase {
        /// <summary>
        /// [hppacs-gen] TORVAVOStandardBuilder.AutoOffEnum
        /// </summary>
        public int Temp1 { get; set; }

        /// <summary>
        /// [hppacs-gen] TORVAVOStandardBuilder.AutoOffEnum
        /// </summary>
        public int Temp2 { get; set; }

        /// <summary>
        /// [hppacs-gen] TORVAVOStandardBuilder.AutoOffEnum
        /// </summary>
        public int Temp3 { get; set; }

        /// <summary>
        /// [hppacs-gen] TORVAVOStandardBuilder.AutoOffEnum
        /// </summary>
        public int Temp4 { get; set; }

        /// <summary>
        /// [hppacs-gen] Range: 0 to 3
        /// </summary>
        public int Follow1 { get; set; }

        /// <summary>
        /// [hppacs-gen] Range: 0 to 3
        /// </summary>
        public int Follow2 { get; set; }

        /// <summary>
        /// [hppacs-gen] Range: 0 to 3
        /// </summary>
        public int Follow3 { get; set; }

        /// <summary>
        /// [hppacs-gen] Range: 0 to 3
        /// </summary>
        public int Follow4 { get; set; }
    }

    /// <summary>
    /// 99.9 is a sentinel meaning off, not a rate. Values between 30.0 and 99.9 fall outside both
    /// meanings.
    /// </summary>
    public class MsgSetTemperatureRamp : MsgAsyncBase {
        /// <summary>
        /// [hppacs-gen] Range: 0.1 to 30.0 C/min orr 99.9=off
        /// </summary>
        public double Temp1 { get; set; }

        /// <summary>
        /// [hppacs-gen] Range: 0.1 to 30.0 C/min orr 99.9=off
        /// </summary>
        public double Temp2 { get; set; }

        /// <summary>
        /// [hppacs-gen] Range: 0.1 to 30.0 C/min orr 99.9=off
        /// </summary>
        public double Temp3 { get; set; }

        /// <summary>
        /// [hppacs-gen] Range: 0.1 to 30.0 C/min orr 99.9=off
        /// </summary>
        public double Temp4 { get; set; }
    }

    /// <summary>
    /// PointNo is separate from Points.Length, and nothing here ties the two together. Points
    /// deserializes as null when the JSON omits it.
    /// </summary>
    public class MsgSetArbList : MsgAsyncBase {
        /// <summary>
        /// [hppcs-gen] Range: 1-10
        /// </summary>
        public int PointNo { get; set; }

        /// <summary>
        /// [hppcs-gen] depends upon ARB mode
        /// </summary>
        public double[] Points { get; set; }
    }

    /// <summary>
    /// At most 64000. That is within int, so no overflow concerns arise at this layer.
    /// </summary>
    public class MsgSetArbRepeat : MsgAsyncBase {
        /// <summary>
        /// [hppcs-gen] Range: 1 to 64000
        /// </summary>
        public int RepeatNo { get; set; }
    }

    public class MsgSetErrorClear : MsgAsyncBase;

    /// <summary>
    /// Interval may be 0, while duration must be at least 1. A missing duration therefore arrives
    /// as 0, below its range.
    /// </summary>
    public class MsgSetGasBurp : MsgAsyncBase {
        /// <summary>
        /// [hppcs-gen] Range: 0 to 999.9
        /// </summary>
        public double AnodeBurpInterval { get; set; }

        /// <summary>
        /// [hppcs-gen] Range: 1 to 60
        /// </summary>
        public double AnodeBurpDuration { get; set; }

        /// <summary>
        /// [hppcs-gen] Range: 0 to 999.9
        /// </summary>
        public double CathodeBurpInterval { get; set; }

        /// <summary>
        /// [hppcs-gen] Range: 1 to 60
        /// </summary>
        public double CathodeBurpDuration { get; set; }
    }

    public class MsgSetAlarm : MsgAsyncBase {
        /// <summary>
        /// [hppcs-gen] TORVAVOStandardBuilder.AlarmSourceEnum
        /// </summary>
        public int AlarmSource { get; set; }

        /// <summary>
        /// [hppcs-gen] TORVAVOStandardBuilder.AlarmTypeEnum
        /// </summary>
        public int AlarmType { get; set; }
    }

    public class MsgSetSlopeI : MsgAsyncBase {
        /// <summary>
        /// [hppcs-gen] Range: 0.001 to 100.000
        /// </summary>
        public double NewValue { get; set; }
    }

    /// <summary>
    /// NewValue2 is signed, from -1.000 to 1.000, unlike the slope in NewValue, which stays
    /// positive.
    /// </summary>
    public class MsgSetSlopeE : MsgAsyncBase {
        /// <summary>
        /// [hppcs-gen] Range: 0.001 to 100.000
        /// </summary>
        public double NewValue { get; set; }

        /// <summary>
        /// [hppcs-gen] Range: -1.000 to 1.000
        /// </summary>
        public double NewValue2 { get; set; }
    }

    public class MsgSetSlopeP : MsgAsyncBase {
        /// <summary>
        /// [hppcs-gen] Range: 0.001 to 100.000
        /// </summary>
        public double NewValue { get; set; }
    }

    /// <summary>
    /// These are ints, not bools. Only 0 and 1 carry a meaning.
    /// </summary>
    public class MsgSetGasWetDry : MsgAsyncBase {
        /// <summary>
        /// 0=dry, 1=wet
        /// </summary>
        public int AnodeWet { get; set; }

        /// <summary>
        /// 0=dry, 1=wet
        /// </summary>
        public int CathodeWet { get; set; }
    }

    /// <summary>
    /// The value travels as a raw int bit field.
    /// </summary>
    public class MsgSet890Bits : MsgAsyncBase {
        /// <summary>
        /// [nec-gen] Range: 0-7. Bit3 enables the leak test, bit4 doesn't matter, bit5 to bit7 controls IR port IO lines.
        /// </summary>
        public int Bits { get; set; }
    }

    public class MsgSetGasPressureMode : MsgAsyncBase {
        /// <summary>
        /// [hppcs-gen] TORVAVOStandardBuilder.PressureMode
        /// </summary>
        public int NewMode { get; set; }
    }

    /// <summary>
    /// The flow types are doubles, but their range, 0.0 to 5.0, reads like a selector. Send whole
    /// numbers.
    /// </summary>
    public class MsgSetGasPressure : MsgAsyncBase {
        /// <summary>
        /// [hppcs-gen] Range: 0.0 to 10.0 psig
        /// </summary>
        public double AnodePressure { get; set; }

        /// <summary>
        /// [hppcs-gen] Range: 0.0 to 10.0 psig
        /// </summary>
        public double AnodeExcessFlow { get; set; }

        /// <summary>
        /// [hppcs-gen] Range: 0.0 to 10.0 psig
        /// </summary>
        public double CathodePressure { get; set; }

        /// <summary>
        /// [hppcs-gen] Range: 0.0 to 10.0 psig
        /// </summary>
        public double CathodeExcessFlow { get; set; }

        /// <summary>
        /// [hppcs-gen] Range: 0.0 to 60.0 seconds
        /// </summary>
        public double SettlePreTime { get; set; }

        /// <summary>
        /// [hppcs-gen] Range: 0.0 to 60.0 seconds
        /// </summary>
        public double SettlePostTime { get; set; }

        /// <summary>
        /// [hppcs-gen] Range: 0.0 to 11.0 psig
        /// </summary>
        public double MaxDifferential { get; set; }

        /// <summary>
        /// [hppcs-gen] Range: 0.0 to 11.0 psig
        /// </summary>
        public double MaxPressure { get; set; }

        /// <summary>
        /// [hppcs-gen] Range: 0.0 to 5.0
        /// </summary>
        public double AnodeFlowType { get; set; }

        /// <summary>
        /// [hppcs-gen] Range: 0.0 to 5.0
        /// </summary>
        public double CathodeFlowType { get; set; }

        /// <summary>
        /// [hppcs-gen] Range: 0.0 to 1.0 psig/sec
        /// </summary>
        public double RampRate { get; set; }

        /// <summary>
        /// [hppcs-gen] Range: 0.0 to 11.0
        /// </summary>
        public double RampStepTime { get; set; }
    }

    /// <summary>
    /// Only the first two fields are described as in use. The Unused fields must still be sent so
    /// the message keeps its shape.
    /// </summary>
    public class MsgSetGasPressure2 : MsgAsyncBase {
        /// <summary>
        /// [gen] Range: 0.0 to 10.0 psig
        /// </summary>
        public double MinDifferential { get; set; }

        /// <summary>
        /// [gen] Range: 0.0 to 10.0 psig
        /// </summary>
        public double MinPressure { get; set; }

        /// <summary>
        /// [gen] [unused2] Range: 0.0 to 10.0 psig
        /// </summary>
        public double Unused2 { get; set; }

        /// <summary>
        /// [gen] [unused3] Range: 0.0 to 10.0 psig
        /// </summary>
        public double Unused3 { get; set; }

        /// <summary>
        /// [gen] [unused4] Range: 0.0 to 10.0 psig
        /// </summary>
        public double Unused4 { get; set; }

        /// <summary>
        /// [gen] [unused5] Range: 0 to 1
        /// </summary>
        public int Unused5 { get; set; }

        /// <summary>
        /// [gen] [unused6] Range: 0 to 1
        /// </summary>
        public int Unused6 { get; set; }
    }

    /// <summary>
    /// ContactPressure and FuelPressure share the range 0 to 100 psig, while Options carries enum
    /// flags as an int.
    /// </summary>
    public class MsgSetClampPressure : MsgAsyncBase {
        /// <summary>
        /// [gen] Range: 0.0 to 100.0 psig
        /// </summary>
        public double ContactPressure { get; set; }

        /// <summary>
        /// [gen] Range: 0.0 to 100.0 psig
        /// </summary>
        public double FuelPressure { get; set; }

        /// <summary>
        /// [hppcs-gen] TORVAVOStandardBuilder.ClampPressureEnum
        /// </summary>
        public int Options { get; set; }
    }

    /// <summary>
    /// The flows are in L/min, unlike the sccm used by the other gas messages. Aux2 is documented
    /// with a single value, 0.
    /// </summary>
    public class MsgSetFastPurge : MsgAsyncBase {
        /// <summary>
        /// [hppcs-gen] TORVAVOStandardBuilder.FastPurgeMode
        /// </summary>
        public int PurgeonAlarms { get; set; }

        /// <summary>
        /// [hppcs-gen] Range: 0 to 20 L/min
        /// </summary>
        public double AnodeCycleFlow { get; set; }

        /// <summary>
        /// [hppcs-gen] Range: 0 to 20 L/min
        /// </summary>
        public double AnodeBackFlow { get; set; }

        /// <summary>
        /// [hppcs-gen] Range: 0 to 250 C
        /// </summary>
        public double AnodeTemp { get; set; }

        /// <summary>
        /// [hppcs-gen] Range: 0 to 20 L/min
        /// </summary>
        public double CathodeCycleFlow { get; set; }

        /// <summary>
        /// [hppcs-gen] Range: 0 to 20 L/min
        /// </summary>
        public double CathodeBackFlow { get; set; }

        /// <summary>
        /// [hppcs-gen] Range: 0 to 250 C
        /// </summary>
        public double CathodeTemp { get; set; }

        /// <summary>
        /// [hppcs-gen] Range: 0 to 250 C
        /// </summary>
        public double CellTemp { get; set; }

        /// <summary>
        /// [hppcs-gen] Range: 0 to 250 C
        /// </summary>
        public double AuxTemp { get; set; }

        /// <summary>
        /// [hppcs-gen] Range: 0 to 600 s
        /// </summary>
        public double PurgeDuration { get; set; }

        /// <summary>
        /// [hppcs-gen] Range: 0
        /// </summary>
        public double Aux2 { get; set; }
    }

    /// <summary>
    /// Acts as a trigger. 0 and 1 are the only documented values.
    /// </summary>
    public class MsgTriggerFastPurge : MsgAsyncBase {
        /// <summary>
        /// [hppcs-gen] Range: 0 or 1
        /// </summary>
        public int NewMode { get; set; }
    }

    /// <summary>
    /// ControlNo selects one of four controls, 0 to 3. NewValue has no fixed unit, because its
    /// meaning follows the selected control's method.
    /// </summary>
    public class MsgSetAuxControl : MsgAsyncBase {
        /// <summary>
        /// [hppcs-gen] Range: 0-3
        /// </summary>
        public int ControlNo { get; set; }

        /// <summary>
        /// [hppcs-gen] units depend upon control method
        /// </summary>
        public double NewValue { get; set; }
    }

    /// <summary>
    /// The frequency is in kHz. The range 0.1 to 12 kHz matches 100 to 12000 Hz in 10 Hz steps,
    /// which gives (12000-100)/10+1 = 1191 valid values. IntegS has a lower bound of 0.015625 s,
    /// which is 1/64 s.
    /// </summary>
    public class MsgSet880HFR : MsgAsyncBase {
        /// <summary>
        /// [nec-gen][hppacs-gen] Range: 0.1-12 ç›[kHz] (100-12000 in 10Hz steps)
        /// </summary>
        public double Frequency { get; set; }

        /// <summary>
        /// [nec-gen][hppacs-gen] Range: 1 to 20 %
        /// </summary>
        public double AmplPercent { get; set; }

        /// <summary>
        /// [nec-gen][hppacs-gen] Range: 0.001-100 mA ... This value may be reduced by the stack being tested.
        /// </summary>
        public double AmplMinI { get; set; }

        /// <summary>
        /// [nec-gen][hppacs-gen] Range: min-100 mA ... Tested: AmplMaxI > AmplMinI ... This value may be reduced by the stack being tested.
        /// </summary>
        public double AmplMaxI { get; set; }

        /// <summary>
        /// [nec-gen][hppacs-gen] Range: 0-10 V ... Might be adjusted dependent on range selection.
        /// </summary>
        public double AmplMaxV { get; set; }

        /// <summary>
        /// [nec-gen][hppacs-gen] Range: 0.015625-4 s
        /// </summary>
        public double IntegS { get; set; }

        /// <summary>
        /// [nec-gen][hppacs-gen] Range: 1-64 cycles ... Tested: IntegC Range vs Frequency dependency ... A valid value depends on the frequency. The invalid (frequency, integer cycles) combinations are rejected. Example: 1.1kHz is valid for 1-30 cycles & 1.2kHz is valid for 1-15, 18, 22 & 26 cycles. (1.1kHz,16cycles) and (1.2kHz,16cycles) are rejected.
        /// </summary>
        public int IntegC { get; set; }

        /// <summary>
        /// [nec-gen][hppacs-gen] Range: 1-3 (100 uV range|1 mV range|Automatic)
        /// </summary>
        public int RangeV1 { get; set; }

        /// <summary>
        /// [nec-gen][hppacs-gen] Range: 1-3* (100 uV range|1 mV range|Automatic) .. *: Note that first stage (first ADC) range can be selected to 1 mV or 100 uV independently of the stage-2 range selection. This includes "Automatic" selection also. .. NOTICE: Automatic selection for the first stage is a timer controlled feature only. It is possible that NEC can select different ranges in ç›2 and 2ç› cycles. THEREFORE, anything claiming reciprocity NEEDS TO BE NOTICED. Reciprocity may be lost. ... Therefore, default AUTO:AUTO configuration for DEF file creation is changed to non-automatic 1 mV:1 mV config by the NEC! ... This is due to the fact that Automatic and Automatic combination usage could cause some problems with physical validity and it is rather unreliable if one is interested in a "good" DEF file created. This is to prevent any "unnecessary" negative result "notifications" from users and to prevent user suspicions arising regarding intq sweep operations and the other tests. ... Instead, configuration to Manual (1 mV) + Manual (1 mV) is used so one gets really best possible configuration for intq measurements. ... The effect of the intq offset subtraction for HIGH impedance samples will be practically nonexistent (a few uOhm difference) if Manual 1 mV + Manual 1 mV is used. ... Notice, however, that intq integration time does affect even when Manual 1 mV + Manual 100 uV combination is used. This may distort high impedance (low GDE area, high impedance cell) measurements. If min(ç›2) and min(ç›2) exists and one has a HF intq aka ç›2 data available, this should cause no problem. This should be used with plot type to get graphical representatives; ç›2 ç› min(ç›2) and VS ç›2 ç› min(ç›2). This feature eases detecting possible distortion. This effect may be suppressed (TBC; zero cycles vs min(ç›2) data?) if instead Manual 1 mV + Automatic is used. However, DEF file creation with this config is then not recommended (creates invalid intq measurements => consider it like bugged/invalid NEC operation). ... It is important to be aware of any distortions when Manual 1 mV + Manual 100 uV combination is used. Detection tips are given above. Electrochemical interpretation plays also significant role in developing a "picture" about the distortion. ... The effect of the range combination selection is a separate issue. Negative resistances are possible if combination is sub-optimal. See full section/chapter about range selections.
        /// </summary>
        public int RangeV2 { get; set; }

        /// <summary>
        /// [nec-gen][hppacs-gen] Range: 0-600 s
        /// </summary>
        public double IntervalS { get; set; }
    }

    /// <summary>
    /// An empty message. Its order relative to the SweepAdd messages decides which points remain in
    /// the list.
    /// </summary>
    public class MsgSet880SweepClear : MsgAsyncBase;

    /// <summary>
    /// Each message adds one sweep point, with the same fields as MsgSet880HFR minus IntervalS.
    /// Send Clear first to start a fresh list.
    /// </summary>
    public class MsgSet880SweepAdd : MsgAsyncBase {
        /// <summary>
        /// [nec-gen][hppacs-gen] Range: 0.1-12 ç›[kHz] (100-12000 in 10Hz steps)
        /// </summary>
        public double Frequency { get; set; }

        /// <summary>
        /// [nec-gen][hppacs-gen] Range: 1 to 20 %
        /// </summary>
        public double AmplPercent { get; set; }

        /// <summary>
        /// [nec-gen][hppacs-gen] Range: 0.001-100 mA ... This value may be reduced by the stack being tested.
        /// </summary>
        public double AmplMinI { get; set; }

        /// <summary>
        /// [nec-gen][hppacs-gen] Range: min-100 mA ... Tested: AmplMaxI > AmplMinI ... This value may be reduced by the stack being tested.
        /// </summary>
        public double AmplMaxI { get; set; }

        /// <summary>
        /// [nec-gen][hppacs-gen] Range: 0-10 V ... Might be adjusted dependent on range selection.
        /// </summary>
        public double AmplMaxV { get; set; }

        /// <summary>
        /// [nec-gen][hppacs-gen] Range: 0.015625-4 s
        /// </summary>
        public double IntegS { get; set; }

        /// <summary>
        /// [nec-gen][hppacs-gen] Range: 1-64 cycles ... Tested: IntegC Range vs Frequency dependency ... A valid value depends on the frequency. The invalid (frequency, integer cycles) combinations are rejected. Example: 1.1kHz is valid for 1-30 cycles & 1.2kHz is valid for 1-15, 18, 22 & 26 cycles. (1.1kHz,16cycles) and (1.2kHz,16cycles) are rejected.
        /// </summary>
        public int IntegC { get; set; }

        /// <summary>
        /// [nec-gen][hppacs-gen] Range: 1-3 (100 uV range|1 mV range|Automatic)
        /// </summary>
        public int RangeV1 { get; set; }

        /// <summary>
        /// [nec-gen][hppacs-gen] Range: 1-3* (100 uV range|1 mV range|Automatic) .. *: Note that first stage (first ADC) range can be selected to 1 mV or 100 uV independently of the stage-2 range selection. This includes "Automatic" selection also. .. NOTICE: Automatic selection for the first stage is a timer controlled feature only. It is possible that NEC can select different ranges in ç›2 and 2ç› cycles. THEREFORE, anything claiming reciprocity NEEDS TO BE NOTICED. Reciprocity may be lost. ... Therefore, default AUTO:AUTO configuration for DEF file creation is changed to non-automatic 1 mV:1 mV config by the NEC! ... This is due to the fact that Automatic and Automatic combination usage could cause some problems with physical validity and it is rather unreliable if one is interested in a "good" DEF file created. This is to prevent any "unnecessary" negative result "notifications" from users and to prevent user suspicions arising regarding intq sweep operations and the other tests. ... Instead, configuration to Manual (1 mV) + Manual (1 mV) is used so one gets really best possible configuration for intq measurements. ... The effect of the intq offset subtraction for HIGH impedance samples will be practically nonexistent (a few uOhm difference) if Manual 1 mV + Manual 1 mV is used. ... Notice, however, that intq integration time does affect even when Manual 1 mV + Manual 100 uV combination is used. This may distort high impedance (low GDE area, high impedance cell) measurements. If min(ç›2) and min(ç›2) exists and one has a HF intq aka ç›2 data available, this should cause no problem. This should be used with plot type to get graphical representatives; ç›2 ç› min(ç›2) and VS ç›2 ç› min(ç›2). This feature eases detecting possible distortion. This effect may be suppressed (TBC; zero cycles vs min(ç›2) data?) if instead Manual 1 mV + Automatic is used. However, DEF file creation with this config is then not recommended (creates invalid intq measurements => consider it like bugged/invalid NEC operation). ... It is important to be aware of any distortions when Manual 1 mV + Manual 100 uV combination is used. Detection tips are given above. Electrochemical interpretation plays also significant role in developing a "picture" about the distortion. ... The effect of the range combination selection is a separate issue. Negative resistances are possible if combination is sub-optimal. See full section/chapter about range selections.
        /// </summary>
        public int RangeV2 { get; set; }
    }

    /// <summary>
    /// Use 0 or 1 only. Enabling before any points are added leaves an empty sweep.
    /// </summary>
    public class MsgSet880SweepMode : MsgAsyncBase {
        /// <summary>
        /// [hppcs-gen] Range: 0=disable,1=enable
        /// </summary>
        public int NewMode { get; set; }
    }

    /// <summary>
    /// Each input picks 0 for routed or 1 for mux, independently of the others.
    /// </summary>
    public class MsgSet880Mux : MsgAsyncBase {
        /// <summary>
        /// [hppcs-gen] Range: 0=routed,1=mux
        /// </summary>
        public int UseMain { get; set; }

        /// <summary>
        /// [hppcs-gen] Range: 0=routed,1=mux
        /// </summary>
        public int UseRef1 { get; set; }

        /// <summary>
        /// [hppcs-gen] Range: 0=routed,1=mux
        /// </summary>
        public int UseRef2 { get; set; }
    }

    public class MsgSet890eCurrentRange : MsgAsyncBase {
        /// <summary>
        /// [hppcs-gen] TORVAVOStandardBuilder.RangeIModeEnum
        /// </summary>
        public int RangeIModeI { get; set; }

        /// <summary>
        /// [hppcs-gen] TORVAVOStandardBuilder.RangeIModeEnum
        /// </summary>
        public int RangeIModeE { get; set; }

        /// <summary>
        /// [hppcs-gen] TORVAVOStandardBuilder.RangeIModeEnum
        /// </summary>
        public int RangeIModeP { get; set; }
    }

    /// <summary>
    /// Same min, offset and slope layout as MsgSetGasFlow, but with a 20000 sccm cap instead of
    /// 200000.
    /// </summary>
    public class MsgSetPumpFlow : MsgAsyncBase {
        /// <summary>
        /// [hppcs-gen] Range: 0 to 20000 sccm
        /// </summary>
        public double PumpMin { get; set; }

        /// <summary>
        /// [hppcs-gen] Range: -10000 to 10000 sccm
        /// </summary>
        public double PumpOffset { get; set; }

        /// <summary>
        /// [hppcs-gen] Range: 0 to 500 (unitless)
        /// </summary>
        public double PumpSlope { get; set; }
    }

    /// <summary>
    /// The C variant is identical in shape, so only the tag separates the two pumps.
    /// </summary>
    public class MsgSetPumpFlowC : MsgAsyncBase {
        /// <summary>
        /// [hppcs-gen] Range: 0 to 20000 sccm
        /// </summary>
        public double PumpMin { get; set; }

        /// <summary>
        /// [hppcs-gen] Range: -10000 to 10000 sccm
        /// </summary>
        public double PumpOffset { get; set; }

        /// <summary>
        /// [hppcs-gen] Range: 0 to 500 (unitless)
        /// </summary>
        public double PumpSlope { get; set; }
    }

    /// <summary>
    /// 0 to 31 is 32 channels, which fits in 5 bits.
    /// </summary>
    public class MsgSet890eMux : MsgAsyncBase {
        /// <summary>
        /// [hppcs-gen] Range: 0 to 31
        /// </summary>
        public int NewChannel { get; set; }
    }

    /// <summary>
    /// StandbyI is the only field. MsgResetStandby carries no value and undoes this.
    /// </summary>
    public class MsgSetStandby : MsgAsyncBase {
        /// <summary>
        /// [hppcs-gen] Range: 0.1 to 10.0
        /// </summary>
        public double StandbyI { get; set; }
    }

    public class MsgResetStandby : MsgAsyncBase;

    #region Script device

    /// <summary>
    /// Clears the script that the Add messages below build up. Steps are kept in the order the Add
    /// messages arrive.
    /// </summary>
    public class MsgSet885Clear : MsgAsyncBase;

    /// <summary>
    /// Every UseX flag is an int, 0 or 1, and it gates the value that follows it. A limit value is
    /// ignored unless its flag is 1.
    /// </summary>
    public class MsgSet885AddOC : MsgAsyncBase {
        /// <summary>
        /// [hppcs-gen] Range: 0.000 to 5999.000 s
        /// </summary>
        public double Duration { get; set; }

        /// <summary>
        /// [hppcs-gen] Range: 0.01 to 20.0 s
        /// </summary>
        public double Interval { get; set; }

        /// <summary>
        /// [hppcs-gen] Range: 0, 1
        /// </summary>
        public int UseMinE { get; set; }

        /// <summary>
        /// [hppcs-gen] Range: -20.0 to 10.0 s
        /// </summary>
        public double MinE { get; set; }

        /// <summary>
        /// [hppcs-gen] Range: 0, 1
        /// </summary>
        public int UseMaxE { get; set; }

        /// <summary>
        /// [hppcs-gen] Range: -20.0 to 20.0 s
        /// </summary>
        public double MaxE { get; set; }

        /// <summary>
        /// [hppcs-gen] Range: 0 to 1
        /// </summary>
        public int UseDelta { get; set; }

        /// <summary>
        /// [hppcs-gen] Range: 0.0 to 10.0 V
        /// </summary>
        public double DeltaE { get; set; }

        /// <summary>
        /// [hppcs-gen] Range: 0.0 to 10.0 s
        /// </summary>
        public double DeltaT { get; set; }
    }

    /// <summary>
    /// The potentiostatic step gates current limits. E1Type takes 0 to 2, and its meaning lives on
    /// the server.
    /// </summary>
    public class MsgSet885AddPStatic : MsgAsyncBase {
        /// <summary>
        /// [hppcs-gen] Range: -20.000 to 20.000 V
        /// </summary>
        public double E1 { get; set; }

        /// <summary>
        /// [hppcs-gen] Range: 0 to 2
        /// </summary>
        public int E1Type { get; set; }

        /// <summary>
        /// [hppcs-gen] Range: 0.000 to 5999.000 s
        /// </summary>
        public double Duration { get; set; }

        /// <summary>
        /// [hppcs-gen] Range: 0.010 to 20.0 s
        /// </summary>
        public double Interval { get; set; }

        /// <summary>
        /// [hppcs-gen] Range: 0, 1
        /// </summary>
        public int UseMinI { get; set; }

        /// <summary>
        /// [hppcs-gen] Range: -15 to 15.0 A
        /// </summary>
        public double MinI { get; set; }

        /// <summary>
        /// [hppcs-gen] Range: 0, 1
        /// </summary>
        public int UseMaxI { get; set; }

        /// <summary>
        /// [hppcs-gen] Range: -15 to 15.0 A
        /// </summary>
        public double MaxI { get; set; }

        /// <summary>
        /// [hppcs-gen] Range: 0 to 1
        /// </summary>
        public int UseDelta { get; set; }

        /// <summary>
        /// [hppcs-gen] Range: 0.0 to 15.0 A
        /// </summary>
        public double DeltaI { get; set; }

        /// <summary>
        /// [hppcs-gen] Range: 0.010 to 10.0 s
        /// </summary>
        public double DeltaT { get; set; }
    }

    /// <summary>
    /// Has no range notes. Only VertexCount of E1 to E4 and their types are likely used, and
    /// nothing here checks that.
    /// </summary>
    public class MsgSet885AddPCycle : MsgAsyncBase {
        public double E1 { get; set; }
        public double E2 { get; set; }
        public double E3 { get; set; }
        public double E4 { get; set; }
        public int E1Type { get; set; }
        public int E2Type { get; set; }
        public int E3Type { get; set; }
        public int E4Type { get; set; }
        /// <summary>
        /// Decides how many of the four vertex pairs are meaningful. The unused ones are still
        /// sent, as 0 when unset.
        /// </summary>
        public int VertexCount { get; set; }
        public int CycleNo { get; set; }
        public int ScanType { get; set; }
        public double ScanRate { get; set; }
        public double StepTime { get; set; }
        public int DataType { get; set; }
        public double Rate1 { get; set; }
        public double Rate2 { get; set; }
        public int TermType { get; set; }
        public double TermPol1 { get; set; }
        public double TermPol2 { get; set; }
    }

    /// <summary>
    /// The mirror of the potentiostatic step. Current I1 is the setpoint and voltage limits are
    /// gated by the UseX ints.
    /// </summary>
    public class MsgSet885AddGStatic : MsgAsyncBase {
        /// <summary>
        /// [hppcs-gen] Range: -15.000 to 15.000 A
        /// </summary>
        public double I1 { get; set; }

        /// <summary>
        /// [hppcs-gen] Range: 0 to 2
        /// </summary>
        public int I1Type { get; set; }

        /// <summary>
        /// [hppcs-gen] Range: 0.000 to 5999.000 s
        /// </summary>
        public double Duration { get; set; }

        /// <summary>
        /// [hppcs-gen] Range: 0.01 to 20.0 s
        /// </summary>
        public double Interval { get; set; }

        /// <summary>
        /// [hppcs-gen] Range: 0, 1
        /// </summary>
        public int UseMinE { get; set; }

        /// <summary>
        /// [hppcs-gen] Range: -20.0 to 10.0 V
        /// </summary>
        public double MinE { get; set; }

        /// <summary>
        /// [hppcs-gen] Range: 0, 1
        /// </summary>
        public int UseMaxE { get; set; }

        /// <summary>
        /// [hppcs-gen] Range: -20.0 to 20.0 V
        /// </summary>
        public double MaxE { get; set; }

        /// <summary>
        /// [hppcs-gen] Range: 0 to 1
        /// </summary>
        public int UseDelta { get; set; }

        /// <summary>
        /// [hppcs-gen] Range: 0.0 to 10.0 V
        /// </summary>
        public double DeltaE { get; set; }

        /// <summary>
        /// [hppcs-gen] Range: 0.010 to 10.0 s
        /// </summary>
        public double DeltaT { get; set; }
    }

    /// <summary>
    /// The current-controlled twin of MsgSet885AddPCycle, with the same field order and meaning.
    /// </summary>
    public class MsgSet885AddGCycle : MsgAsyncBase {
        public double I1 { get; set; }
        public double I2 { get; set; }
        public double I3 { get; set; }
        public double I4 { get; set; }
        public int I1Type { get; set; }
        public int I2Type { get; set; }
        public int I3Type { get; set; }
        public int I4Type { get; set; }
        public int VertexCount { get; set; }
        public int CycleNo { get; set; }
        public int ScanType { get; set; }
        public double ScanRate { get; set; }
        public double StepTime { get; set; }
        public int DataType { get; set; }
        public double Rate1 { get; set; }
        public double Rate2 { get; set; }
        public int TermType { get; set; }
        public double TermPol1 { get; set; }
        public double TermPol2 { get; set; }
    }

    /// <summary>
    /// A begin is paired with an end through an equal RepeatId. Nothing at this layer checks that
    /// the pairs match or nest.
    /// </summary>
    public class MsgSet885AddRepeatBegin : MsgAsyncBase {
        public int RepeatId { get; set; }
    }

    /// <summary>
    /// RepeatNo is the loop count for the block opened with the same RepeatId.
    /// </summary>
    public class MsgSet885AddRepeatEnd : MsgAsyncBase {
        public int RepeatId { get; set; }
        public int RepeatNo { get; set; }
    }

    public class MsgSet885Pstat : MsgAsyncBase {
        public int Range { get; set; }
        public int Bandwidth { get; set; }
        /// <summary>
        /// Sent as part of the message shape even though nothing documents a use for it.
        /// </summary>
        public int Unused1 { get; set; }
        public int Unused2 { get; set; }
    }

    public class MsgSet885Limits : MsgAsyncBase {
        /// <summary>
        /// [hppcs-gen] Range: boolean as int
        /// </summary>
        public int UseShutdownMinI { get; set; }

        /// <summary>
        /// [hppcs-gen] Range: boolean as int
        /// </summary>
        public int UseShutdownMaxI { get; set; }

        /// <summary>
        /// [hppcs-gen] Range: boolean as int
        /// </summary>
        public int UseShutdownMinE { get; set; }

        /// <summary>
        /// [hppcs-gen] Range: boolean as int
        /// </summary>
        public int UseShutdownMaxE { get; set; }

        /// <summary>
        /// [hppcs-gen] Range: -15.0 to 15.0 A
        /// </summary>
        public double ShutdownMinI { get; set; }

        /// <summary>
        /// [hppcs-gen] Range: -15.0 to 15.0 A
        /// </summary>
        public double ShutdownMaxI { get; set; }

        /// <summary>
        /// [hppcs-gen] Range: -20.0 to 20.0 V
        /// </summary>
        public double ShutdownMinE { get; set; }

        /// <summary>
        /// [hppcs-gen] Range: -20.0 to 20.0 V
        /// </summary>
        public double ShutdownMaxE { get; set; }
    }

    public class MsgSet885Mode : MsgAsyncBase {
        /// <summary>
        /// [hppcs-gen] TORVAVOStandardBuilder.RunControlModeEnum
        /// </summary>
        public int RunMode { get; set; }

        /// <summary>
        /// Padding field, kept so the message keeps its shape.
        /// </summary>
        public int Unused1 { get; set; }
    }

    /// <summary>
    /// Each xTerm int selects the action for its paired threshold, which follows it directly.
    /// </summary>
    public class MsgSet885Term : MsgAsyncBase {
        public int OverloadTerm { get; set; }
        public int MinITerm { get; set; }
        public double MinI { get; set; }
        public int MaxITerm { get; set; }
        public double MaxI { get; set; }
        public int MinETerm { get; set; }
        public double MinE { get; set; }
        public int MaxETerm { get; set; }
        public double MaxE { get; set; }
    }

    public class MsgSet885Booster : MsgAsyncBase {
        /// <summary>
        /// [hppcs-gen] NEC stack voltage boost
        /// Range: boolean as int
        /// </summary>
        public int BoosterEnable { get; set; }
    }

    #endregion

    #region Async Gas Control

    public class MsgSetMultiGas : MsgAsyncBase {
        /// <summary>
        /// [hppcs-gen] TORVAVOStandardBuilder.AnodeGasType
        /// </summary>
        public int AnodeType { get; set; }

        /// <summary>
        /// [hppcs-gen] TORVAVOStandardBuilder.CathodeGasType
        /// </summary>
        public int CathodeType { get; set; }
    }

    public class MsgSet894Bits : MsgAsyncBase {
        /// <summary>
        /// [nec-gen] Range: 0-7
        /// </summary>
        public int AnodeValue { get; set; }

        /// <summary>
        /// [nec-gen] Range: 0-7
        /// </summary>
        public int CathodeValue { get; set; }
    }

    public class MsgSetDrainFill : MsgAsyncBase {
        /// <summary>
        /// [hppcs-gen] Range: 0-1
        /// </summary>
        public int HumidifierTank { get; set; }

        /// <summary>
        /// [hppcs-gen] Range: 0-3
        /// </summary>
        public int HumidifierMode { get; set; }
    }

    #endregion

    #region Async 880 & 885

    public class MsgSet880_885SweepClear : MsgAsyncBase;

    public class MsgSet880_885SweepAdd : MsgAsyncBase {
        /// <summary>
        /// [nec-gen][hppacs-gen] Range: 0.1-12 ç›[kHz] (100-12000 in 10Hz steps)
        /// </summary>
        public double Frequency { get; set; }

        /// <summary>
        /// [nec-gen][hppacs-gen] Range: 1 to 20 %
        /// </summary>
        public double AmplPercent { get; set; }

        /// <summary>
        /// [nec-gen][hppacs-gen] Range: 0.001-100 mA ... This value may be reduced by the stack being tested.
        /// </summary>
        public double AmplMinI { get; set; }

        /// <summary>
        /// [nec-gen][hppacs-gen] Range: min-100 mA ... Tested: AmplMaxI > AmplMinI ... This value may be reduced by the stack being tested.
        /// </summary>
        public double AmplMaxI { get; set; }

        /// <summary>
        /// [nec-gen][hppacs-gen] Range: 0-10 V ... Might be adjusted dependent on range selection.
        /// </summary>
        public double AmplMaxV { get; set; }

        /// <summary>
        /// [nec-gen][hppacs-gen] Range: 0.015625-4 s
        /// </summary>
        public double IntegS { get; set; }

        /// <summary>
        /// [nec-gen][hppacs-gen] Range: 1-64 cycles ... Tested: IntegC Range vs Frequency dependency ... A valid value depends on the frequency. The invalid (frequency, integer cycles) combinations are rejected. Example: 1.1kHz is valid for 1-30 cycles & 1.2kHz is valid for 1-15, 18, 22 & 26 cycles. (1.1kHz,16cycles) and (1.2kHz,16cycles) are rejected.
        /// </summary>
        public int IntegC { get; set; }

        /// <summary>
        /// [nec-gen][hppacs-gen] Range: 1-3 (100 uV range|1 mV range|Automatic)
        /// </summary>
        public int RangeV1 { get; set; }

        /// <summary>
        /// [nec-gen][hppacs-gen] Range: 1-3* (100 uV range|1 mV range|Automatic) .. *: Note that first stage (first ADC) range can be selected to 1 mV or 100 uV independently of the stage-2 range selection. This includes "Automatic" selection also. .. NOTICE: Automatic selection for the first stage is a timer controlled feature only. It is possible that NEC can select different ranges in ç›2 and 2ç› cycles. THEREFORE, anything claiming reciprocity NEEDS TO BE NOTICED. Reciprocity may be lost. ... Therefore, default AUTO:AUTO configuration for DEF file creation is changed to non-automatic 1 mV:1 mV config by the NEC! ... This is due to the fact that Automatic and Automatic combination usage could cause some problems with physical validity and it is rather unreliable if one is interested in a "good" DEF file created. This is to prevent any "unnecessary" negative result "notifications" from users and to prevent user suspicions arising regarding intq sweep operations and the other tests. ... Instead, configuration to Manual (1 mV) + Manual (1 mV) is used so one gets really best possible configuration for intq measurements. ... The effect of the intq offset subtraction for HIGH impedance samples will be practically nonexistent (a few uOhm difference) if Manual 1 mV + Manual 1 mV is used. ... Notice, however, that intq integration time does affect even when Manual 1 mV + Manual 100 uV combination is used. This may distort high impedance (low GDE area, high impedance cell) measurements. If min(ç›2) and min(ç›2) exists and one has a HF intq aka ç›2 data available, this should cause no problem. This should be used with plot type to get graphical representatives; ç›2 ç› min(ç›2) and VS ç›2 ç› min(ç›2). This feature eases detecting possible distortion. This effect may be suppressed (TBC; zero cycles vs min(ç›2) data?) if instead Manual 1 mV + Automatic is used. However, DEF file creation with this config is then not recommended (creates invalid intq measurements => consider it like bugged/invalid NEC operation). ... It is important to be aware of any distortions when Manual 1 mV + Manual 100 uV combination is used. Detection tips are given above. Electrochemical interpretation plays also significant role in developing a "picture" about the distortion. ... The effect of the range combination selection is a separate issue. Negative resistances are possible if combination is sub-optimal. See full section/chapter about range selections.
        /// </summary>
        public int RangeV2 { get; set; }
    }

    public class MsgSet880_885SweepMode : MsgAsyncBase {
        /// <summary>
        /// [hppcs-gen] Range: 0=disable,1=enable
        /// </summary>
        public int NewMode { get; set; }
    }

    public class MsgSetPSRelay : MsgAsyncBase {
        /// <summary>
        /// [hppcs-gen] TORVAVOStandardBuilder.PSOutputModeEnum
        /// </summary>
        public int NewMode { get; set; }
    }

    public class MsgSetPSOn : MsgAsyncBase {
        /// <summary>
        /// [hppcs-gen] TORVAVOStandardBuilder.RunControlModeEnum
        /// </summary>
        public int NewMode { get; set; }
    }

    public class MsgSetPSControl : MsgAsyncBase {
        /// <summary>
        /// [hppcs-gen] TORVAVOStandardBuilder.LoadOutputModeEnum
        /// </summary>
        public int NewMode { get; set; }

        /// <summary>
        /// [hppcs-gen] New range: -20 to 24 (in E or I, based upon NewMode)
        /// </summary>
        public double NewSetpoint { get; set; }
    }

    public class MsgSetPSLimits : MsgAsyncBase {
        /// <summary>
        /// [hppcs-gen] Range: No To FlipFlop(4)
        /// </summary>
        public int UseMinI { get; set; }

        /// <summary>
        /// [hppcs-gen] Range: No To FlipFlop(4)
        /// </summary>
        public int UseMaxI { get; set; }

        /// <summary>
        /// [hppcs-gen] Range: No To FlipFlop(4)
        /// </summary>
        public int UseMinE { get; set; }

        /// <summary>
        /// [hppcs-gen] Range: No To FlipFlop(4)
        /// </summary>
        public int UseMaxE { get; set; }

        /// <summary>
        /// [hppcs-gen] Range: -15.0 to 15.0 A
        /// </summary>
        public double ShutdownMinI { get; set; }

        /// <summary>
        /// [hppcs-gen] Range: -15.0 to 15.0 A
        /// </summary>
        public double ShutdownMaxI { get; set; }

        /// <summary>
        /// [hppcs-gen] Range: -20.0 to 20.0 V
        /// </summary>
        public double ShutdownMinE { get; set; }

        /// <summary>
        /// [hppcs-gen] Range: -20.0 to 20.0 V
        /// </summary>
        public double ShutdownMaxE { get; set; }
    }

    public class MsgSetPSBoost : MsgAsyncBase {
        /// <summary>
        /// [hppcs-gen] Range: Off, Auto, On
        /// </summary>
        public int UseBoost { get; set; }
    }

    public class MsgSetPSBoostLimits : MsgAsyncBase {
        /// <summary>
        /// [hppcs-gen] Range: 0.0 to 15.0
        /// </summary>
        public double SetE { get; set; }

        /// <summary>
        /// [hppcs-gen] Range: 0.0 to 15.0
        /// </summary>
        public double SetI { get; set; }
    }

    #endregion

    /// <summary>
    /// Instructs the server to simulate an unhandled exception (deliberate exception within a non-try/catch block.)
    /// This causes an exception dialog to pop-up on the server, and will result in the root exception coming to this client as a ApplicationException.
    /// Use this feature after compile-time warning suppression UI testing is complete, and you need to test the tear-down behavior of this program.
    /// </summary>
    public class MsgSimulateUnhandledException : MsgAsyncBase;
}
