/*
 * Gives each listed routine a fixed entry point on Funcs whose whole body is one call into the
 * slot of the same name under Funcs.Patches. Callers bind to the wrapper at build time, and the
 * slot decides at call time what actually runs. Control goes from the caller into the wrapper, on
 * into the slot's entry, and straight back. The RecompContext argument is the only data path in
 * either direction. No wrapper calls another and the file declares no fields, so calls need no
 * particular order and share nothing here beyond what ctx and the slots hold.
 */
using LibRecomp;
using NTRModern;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
        /// <summary>
        /// Every method in this file has the same shape: it hands ctx to the Patches entry of the
        /// same name and does nothing else. The hex part of the name is the address of the original
        /// machine routine. The wrapper name and its Patches entry must stay matched. Renaming only
        /// one side either fails to compile or sends calls to another routine's implementation.
        /// </summary>
        public static void FUN_02012440(RecompContext ctx) {
        // The Patches entry is read anew on every call rather than captured once. A replacement
        // installed at run time therefore takes effect from the next call on. A call already in
        // progress keeps running whatever was read when it started.
        Funcs.Patches.FUN_02012440.Invoke(ctx);
    }
    
        /// <summary>
        /// Nothing runs before or after the forward. The replacement sees ctx exactly as the caller
        /// left it, and the caller sees exactly what the replacement left in it. The method returns
        /// void, so any result, including register values the caller reads back, can only come back
        /// through ctx.
        /// </summary>
        public static void FUN_02012544(RecompContext ctx) {
        // There is no try/catch around the forward, so an exception thrown by the entry reaches
        // the caller as it is. Whatever the entry had already written into ctx before throwing
        // stays written.
        Funcs.Patches.FUN_02012544.Invoke(ctx);
    }
    
        /// <summary>
        /// Code that calls this routine should call Funcs.FUN_02012598 rather than the Patches
        /// entry it reads. That way a replacement installed later still applies to that call.
        /// </summary>
        public static void FUN_02012598(RecompContext ctx) {
        // If the entry never returns, for example because it loops, this wrapper never returns
        // either. Control goes back to the caller only when the entry finishes.
        Funcs.Patches.FUN_02012598.Invoke(ctx);
    }
    
        /// <summary>
        /// The method is static and uses no fields. Several RecompContext objects can go through
        /// this wrapper, each call works only on the ctx it was handed, and nothing is kept from
        /// one call to the next.
        /// </summary>
        public static void FUN_020127D0(RecompContext ctx) {
        // No null check is made on ctx. A null ctx is handed to the Patches entry unchanged, so
        // what happens next depends entirely on that entry.
        Funcs.Patches.FUN_020127D0.Invoke(ctx);
    }
    
        public static void FUN_02012860(RecompContext ctx) {
        Funcs.Patches.FUN_02012860.Invoke(ctx);
    }
    
        /// <summary>
        /// The wrapper does no cycle counting, event check, tracing or state update of its own. Any
        /// such work for this routine has to take place inside the Patches entry.
        /// </summary>
        public static void FUN_020128F4(RecompContext ctx) {
        Funcs.Patches.FUN_020128F4.Invoke(ctx);
    }
    
        public static void FUN_02012A78(RecompContext ctx) {
        Funcs.Patches.FUN_02012A78.Invoke(ctx);
    }
    
        public static void FUN_02012B74(RecompContext ctx) {
        // Invoke gets ctx as its single argument, so the slot's type must accept exactly one
        // RecompContext. Changing the parameter on either the slot or this method breaks this line
        // at build time.
        Funcs.Patches.FUN_02012B74.Invoke(ctx);
    }
    
        public static void FUN_02012BD8(RecompContext ctx) {
        Funcs.Patches.FUN_02012BD8.Invoke(ctx);
    }
    
        public static void FUN_02012FB4(RecompContext ctx) {
        Funcs.Patches.FUN_02012FB4.Invoke(ctx);
    }
    
        /// <summary>
        /// Changing what runs for FUN_02012FD0 means changing what Funcs.Patches.FUN_02012FD0
        /// holds. This body stays as it is, and the same line serves any replacement.
        /// </summary>
        public static void FUN_02012FD0(RecompContext ctx) {
        Funcs.Patches.FUN_02012FD0.Invoke(ctx);
    }
    
        public static void FUN_02013530(RecompContext ctx) {
        // The call gives no sign of whether the slot holds the routine as first built or a
        // replacement, and the wrapper behaves the same either way. If the caller needs to know
        // which one ran, the entry has to record it in ctx.
        Funcs.Patches.FUN_02013530.Invoke(ctx);
    }
    
        public static void FUN_020139E4(RecompContext ctx) {
        Funcs.Patches.FUN_020139E4.Invoke(ctx);
    }
    
        public static void FUN_02013C80(RecompContext ctx) {
        Funcs.Patches.FUN_02013C80.Invoke(ctx);
    }
    
        public static void FUN_02013FC0(RecompContext ctx) {
        Funcs.Patches.FUN_02013FC0.Invoke(ctx);
    }
    
        public static void FUN_020142B4(RecompContext ctx) {
        // If the entry calls this wrapper again, the inner call reads the slot again on its own
        // and runs on the ctx it is handed. The outer call still in progress is not affected.
        Funcs.Patches.FUN_020142B4.Invoke(ctx);
    }
    
        public static void FUN_02014758(RecompContext ctx) {
        Funcs.Patches.FUN_02014758.Invoke(ctx);
    }
    
        public static void FUN_0201489C(RecompContext ctx) {
        Funcs.Patches.FUN_0201489C.Invoke(ctx);
    }
    
        public static void FUN_02015440(RecompContext ctx) {
        Funcs.Patches.FUN_02015440.Invoke(ctx);
    }
    
        public static void FUN_02015858(RecompContext ctx) {
        Funcs.Patches.FUN_02015858.Invoke(ctx);
    }
    
        public static void FUN_02015A5C(RecompContext ctx) {
        Funcs.Patches.FUN_02015A5C.Invoke(ctx);
    }
    
        /// <summary>
        /// Code may keep a delegate made from this method instead of reading the slot itself. Such
        /// a delegate still reads the slot on every call, so replacements installed later apply to
        /// it too.
        /// </summary>
        public static void FUN_0201621C(RecompContext ctx) {
        Funcs.Patches.FUN_0201621C.Invoke(ctx);
    }
    
        public static void FUN_020163B4(RecompContext ctx) {
        Funcs.Patches.FUN_020163B4.Invoke(ctx);
    }
    
        public static void FUN_02016774(RecompContext ctx) {
        Funcs.Patches.FUN_02016774.Invoke(ctx);
    }
    
        public static void FUN_02016AAC(RecompContext ctx) {
        Funcs.Patches.FUN_02016AAC.Invoke(ctx);
    }
    
        public static void FUN_02016BDC(RecompContext ctx) {
        Funcs.Patches.FUN_02016BDC.Invoke(ctx);
    }
    
        public static void FUN_02016BFC(RecompContext ctx) {
        Funcs.Patches.FUN_02016BFC.Invoke(ctx);
    }
    
        public static void FUN_02016CE0(RecompContext ctx) {
        Funcs.Patches.FUN_02016CE0.Invoke(ctx);
    }
    
        public static void FUN_02016CF8(RecompContext ctx) {
        Funcs.Patches.FUN_02016CF8.Invoke(ctx);
    }
    
        public static void FUN_02016E2C(RecompContext ctx) {
        Funcs.Patches.FUN_02016E2C.Invoke(ctx);
    }
    
        public static void FUN_02016EAC(RecompContext ctx) {
        Funcs.Patches.FUN_02016EAC.Invoke(ctx);
    }
    
        public static void FUN_02017034(RecompContext ctx) {
        Funcs.Patches.FUN_02017034.Invoke(ctx);
    }
    
        public static void FUN_0201711C(RecompContext ctx) {
        Funcs.Patches.FUN_0201711C.Invoke(ctx);
    }
    
        /// <summary>
        /// These entries sit eight bytes apart in the original address space, but each has its own
        /// Patches slot. Replacing one leaves its neighbours on their current implementation.
        /// </summary>
        public static void FUN_02017194(RecompContext ctx) {
        Funcs.Patches.FUN_02017194.Invoke(ctx);
    }
    
        public static void FUN_0201719C(RecompContext ctx) {
        Funcs.Patches.FUN_0201719C.Invoke(ctx);
    }
    
        public static void FUN_020171A4(RecompContext ctx) {
        Funcs.Patches.FUN_020171A4.Invoke(ctx);
    }
    
        public static void FUN_020171AC(RecompContext ctx) {
        Funcs.Patches.FUN_020171AC.Invoke(ctx);
    }
    
        public static void FUN_020171B4(RecompContext ctx) {
        // The wrapper resets nothing between calls. If a caller passes the same ctx to several
        // wrappers in turn, each one starts with whatever the previous call left in it.
        Funcs.Patches.FUN_020171B4.Invoke(ctx);
    }
    
        public static void FUN_020171BC(RecompContext ctx) {
        Funcs.Patches.FUN_020171BC.Invoke(ctx);
    }
    
        public static void FUN_020171C4(RecompContext ctx) {
        Funcs.Patches.FUN_020171C4.Invoke(ctx);
    }
    
        public static void FUN_020171CC(RecompContext ctx) {
        Funcs.Patches.FUN_020171CC.Invoke(ctx);
    }
    
        public static void FUN_020171D4(RecompContext ctx) {
        // This is the last of a run whose suffixes rise by 8 from FUN_02017194: 0x02017194,
        // 0x0201719C and so on up to 0x020171D4. That makes nine wrappers, each bound to its own
        // slot.
        Funcs.Patches.FUN_020171D4.Invoke(ctx);
    }
    
        /// <summary>
        /// The static_0_ prefix makes no difference to dispatch. This entry forwards the same way
        /// as the FUN_ ones and has its own Patches slot.
        /// </summary>
        public static void static_0_020171E4(RecompContext ctx) {
        // This suffix is 0x10 above FUN_020171D4 (0x020171E4 − 0x020171D4), so the step of 8 seen
        // in the run just above stops at this entry.
        Funcs.Patches.static_0_020171E4.Invoke(ctx);
    }
    
        public static void FUN_02017504(RecompContext ctx) {
        Funcs.Patches.FUN_02017504.Invoke(ctx);
    }
    
        /// <summary>
        /// This static_0_ suffix is 0x10 above FUN_02017504. The prefix is part of the name, so the
        /// slot must also be named static_0_02017514; a slot named FUN_02017514 would not be
        /// reached from here.
        /// </summary>
        public static void static_0_02017514(RecompContext ctx) {
        Funcs.Patches.static_0_02017514.Invoke(ctx);
    }
    
        public static void FUN_020178B8(RecompContext ctx) {
        Funcs.Patches.FUN_020178B8.Invoke(ctx);
    }
    
        public static void FUN_02017C1C(RecompContext ctx) {
        Funcs.Patches.FUN_02017C1C.Invoke(ctx);
    }
    
        public static void FUN_02017D20(RecompContext ctx) {
        Funcs.Patches.FUN_02017D20.Invoke(ctx);
    }
    
        public static void FUN_02017D60(RecompContext ctx) {
        Funcs.Patches.FUN_02017D60.Invoke(ctx);
    }
    
        public static void FUN_02017D9C(RecompContext ctx) {
        Funcs.Patches.FUN_02017D9C.Invoke(ctx);
    }
    
        public static void FUN_02017E34(RecompContext ctx) {
        Funcs.Patches.FUN_02017E34.Invoke(ctx);
    }
    
        public static void FUN_02017ECC(RecompContext ctx) {
        Funcs.Patches.FUN_02017ECC.Invoke(ctx);
    }
    
        /// <summary>
        /// Removing this wrapper while keeping its slot breaks every caller that names
        /// Funcs.FUN_02017F70. The slot sits under Funcs.Patches and cannot be reached by this
        /// name.
        /// </summary>
        public static void FUN_02017F70(RecompContext ctx) {
        Funcs.Patches.FUN_02017F70.Invoke(ctx);
    }
    
        public static void FUN_0201800C(RecompContext ctx) {
        Funcs.Patches.FUN_0201800C.Invoke(ctx);
    }
    
        public static void FUN_02018098(RecompContext ctx) {
        Funcs.Patches.FUN_02018098.Invoke(ctx);
    }
    
        public static void FUN_02018124(RecompContext ctx) {
        Funcs.Patches.FUN_02018124.Invoke(ctx);
    }
    
        public static void FUN_02018180(RecompContext ctx) {
        Funcs.Patches.FUN_02018180.Invoke(ctx);
    }
    
        public static void FUN_020181DC(RecompContext ctx) {
        Funcs.Patches.FUN_020181DC.Invoke(ctx);
    }
    
        public static void FUN_02018244(RecompContext ctx) {
        // Concurrent callers are not serialised here. Two threads that call this wrapper at the
        // same time each read the slot and start the entry without waiting for each other.
        Funcs.Patches.FUN_02018244.Invoke(ctx);
    }
    
        public static void FUN_020182C8(RecompContext ctx) {
        Funcs.Patches.FUN_020182C8.Invoke(ctx);
    }
    
        public static void FUN_02018310(RecompContext ctx) {
        Funcs.Patches.FUN_02018310.Invoke(ctx);
    }
    
        /// <summary>
        /// Only 4 separates this suffix from FUN_02018310 just above. Even at that distance the two
        /// forward to different slots, and neither wrapper reads the other's slot.
        /// </summary>
        public static void static_0_02018314(RecompContext ctx) {
        Funcs.Patches.static_0_02018314.Invoke(ctx);
    }
    
        public static void FUN_02018358(RecompContext ctx) {
        Funcs.Patches.FUN_02018358.Invoke(ctx);
    }
    
        public static void FUN_020183C0(RecompContext ctx) {
        Funcs.Patches.FUN_020183C0.Invoke(ctx);
    }
    
        public static void static_0_020183D0(RecompContext ctx) {
        Funcs.Patches.static_0_020183D0.Invoke(ctx);
    }
    
        public static void static_0_02018444(RecompContext ctx) {
        Funcs.Patches.static_0_02018444.Invoke(ctx);
    }
    
        public static void FUN_02018580(RecompContext ctx) {
        Funcs.Patches.FUN_02018580.Invoke(ctx);
    }
    
        public static void static_0_0201858C(RecompContext ctx) {
        Funcs.Patches.static_0_0201858C.Invoke(ctx);
    }
    
        public static void FUN_020185C8(RecompContext ctx) {
        Funcs.Patches.FUN_020185C8.Invoke(ctx);
    }
    
        public static void FUN_020185E8(RecompContext ctx) {
        Funcs.Patches.FUN_020185E8.Invoke(ctx);
    }
    
        public static void FUN_020187F4(RecompContext ctx) {
        Funcs.Patches.FUN_020187F4.Invoke(ctx);
    }
    
        public static void static_0_020187FC(RecompContext ctx) {
        Funcs.Patches.static_0_020187FC.Invoke(ctx);
    }
    
        public static void FUN_020189D8(RecompContext ctx) {
        // The entry receives no address or name, only ctx. If several slots hold the same entry,
        // that entry cannot tell from its argument which wrapper called it unless ctx carries the
        // difference.
        Funcs.Patches.FUN_020189D8.Invoke(ctx);
    }
    
        public static void FUN_02018A0C(RecompContext ctx) {
        Funcs.Patches.FUN_02018A0C.Invoke(ctx);
    }
    
        public static void FUN_02018A58(RecompContext ctx) {
        Funcs.Patches.FUN_02018A58.Invoke(ctx);
    }
    
        public static void FUN_02018AE4(RecompContext ctx) {
        Funcs.Patches.FUN_02018AE4.Invoke(ctx);
    }
    
        public static void FUN_02018C80(RecompContext ctx) {
        Funcs.Patches.FUN_02018C80.Invoke(ctx);
    }
    
        public static void FUN_02018D64(RecompContext ctx) {
        Funcs.Patches.FUN_02018D64.Invoke(ctx);
    }
    
        public static void FUN_02018F44(RecompContext ctx) {
        Funcs.Patches.FUN_02018F44.Invoke(ctx);
    }
    
        /// <summary>
        /// This static_0_ suffix is 0xC above the FUN_ entry before it (0x02018F50 − 0x02018F44).
        /// The same 0xC gap appears at static_0_0201858C after FUN_02018580 and at
        /// static_0_02019180 after FUN_02019174.
        /// </summary>
        public static void static_0_02018F50(RecompContext ctx) {
        Funcs.Patches.static_0_02018F50.Invoke(ctx);
    }
    
        public static void FUN_02019160(RecompContext ctx) {
        Funcs.Patches.FUN_02019160.Invoke(ctx);
    }
    
        public static void FUN_02019174(RecompContext ctx) {
        Funcs.Patches.FUN_02019174.Invoke(ctx);
    }
    
        public static void static_0_02019180(RecompContext ctx) {
        Funcs.Patches.static_0_02019180.Invoke(ctx);
    }
    
        public static void FUN_020193F8(RecompContext ctx) {
        // If reading the slot or calling Invoke fails before the entry starts, the exception
        // reaches the caller. In that case this call has left ctx untouched, because the wrapper
        // itself never writes to it.
        Funcs.Patches.FUN_020193F8.Invoke(ctx);
    }
    
        public static void FUN_020197C8(RecompContext ctx) {
        Funcs.Patches.FUN_020197C8.Invoke(ctx);
    }
    
        public static void FUN_02019D0C(RecompContext ctx) {
        Funcs.Patches.FUN_02019D0C.Invoke(ctx);
    }
    
        /// <summary>
        /// FUN_02019D10 is only 4 above FUN_02019D0C. A replacement for either one must go into the
        /// slot with that exact suffix; a name off by four reaches the neighbour instead.
        /// </summary>
        public static void FUN_02019D10(RecompContext ctx) {
        Funcs.Patches.FUN_02019D10.Invoke(ctx);
    }
    
        public static void FUN_02019D28(RecompContext ctx) {
        Funcs.Patches.FUN_02019D28.Invoke(ctx);
    }
    
        /// <summary>
        /// From FUN_02019D30 to FUN_02019D40 the suffixes step by 4: 0x02019D30, D34, D38, D3C and
        /// D40. These five wrappers sit in a row, and each still has its own slot.
        /// </summary>
        public static void FUN_02019D30(RecompContext ctx) {
        Funcs.Patches.FUN_02019D30.Invoke(ctx);
    }
    
        public static void FUN_02019D34(RecompContext ctx) {
        Funcs.Patches.FUN_02019D34.Invoke(ctx);
    }
    
        public static void FUN_02019D38(RecompContext ctx) {
        Funcs.Patches.FUN_02019D38.Invoke(ctx);
    }
    
        public static void FUN_02019D3C(RecompContext ctx) {
        Funcs.Patches.FUN_02019D3C.Invoke(ctx);
    }
    
        public static void FUN_02019D40(RecompContext ctx) {
        Funcs.Patches.FUN_02019D40.Invoke(ctx);
    }
    
        public static void FUN_02019D70(RecompContext ctx) {
        Funcs.Patches.FUN_02019D70.Invoke(ctx);
    }
    
        public static void FUN_02019D9C(RecompContext ctx) {
        Funcs.Patches.FUN_02019D9C.Invoke(ctx);
    }
    
        public static void FUN_02019DA0(RecompContext ctx) {
        Funcs.Patches.FUN_02019DA0.Invoke(ctx);
    }
    
        public static void FUN_02019E00(RecompContext ctx) {
        Funcs.Patches.FUN_02019E00.Invoke(ctx);
    }
    
        public static void FUN_02019E5C(RecompContext ctx) {
        Funcs.Patches.FUN_02019E5C.Invoke(ctx);
    }
    
        public static void FUN_02019E94(RecompContext ctx) {
        Funcs.Patches.FUN_02019E94.Invoke(ctx);
    }
    
        public static void FUN_02019F20(RecompContext ctx) {
        Funcs.Patches.FUN_02019F20.Invoke(ctx);
    }
    
        public static void FUN_02019F38(RecompContext ctx) {
        Funcs.Patches.FUN_02019F38.Invoke(ctx);
    }
    
        public static void FUN_0201A0FC(RecompContext ctx) {
        Funcs.Patches.FUN_0201A0FC.Invoke(ctx);
    }
    
        public static void FUN_0201A6E8(RecompContext ctx) {
        Funcs.Patches.FUN_0201A6E8.Invoke(ctx);
    }
    
        public static void FUN_0201A7A4(RecompContext ctx) {
        Funcs.Patches.FUN_0201A7A4.Invoke(ctx);
    }
    
        public static void FUN_0201A7F0(RecompContext ctx) {
        Funcs.Patches.FUN_0201A7F0.Invoke(ctx);
    }
    
        public static void FUN_0201A824(RecompContext ctx) {
        Funcs.Patches.FUN_0201A824.Invoke(ctx);
    }
    
        public static void FUN_0201A934(RecompContext ctx) {
        Funcs.Patches.FUN_0201A934.Invoke(ctx);
    }
    
        public static void FUN_0201A96C(RecompContext ctx) {
        Funcs.Patches.FUN_0201A96C.Invoke(ctx);
    }
    
        public static void FUN_0201AA04(RecompContext ctx) {
        Funcs.Patches.FUN_0201AA04.Invoke(ctx);
    }
    
        public static void FUN_0201AA1C(RecompContext ctx) {
        Funcs.Patches.FUN_0201AA1C.Invoke(ctx);
    }
    
        public static void FUN_0201AA38(RecompContext ctx) {
        Funcs.Patches.FUN_0201AA38.Invoke(ctx);
    }
    
        /// <summary>
        /// FUN_0201AA60, FUN_0201AA68 and FUN_0201AA70 step by 8, and FUN_0201AA80 then sits 0x10
        /// further on. The spacing has no bearing on the forwarding, which is identical for each.
        /// </summary>
        public static void FUN_0201AA60(RecompContext ctx) {
        Funcs.Patches.FUN_0201AA60.Invoke(ctx);
    }
    
        public static void FUN_0201AA68(RecompContext ctx) {
        Funcs.Patches.FUN_0201AA68.Invoke(ctx);
    }
    
        public static void FUN_0201AA70(RecompContext ctx) {
        Funcs.Patches.FUN_0201AA70.Invoke(ctx);
    }
    
        public static void FUN_0201AA80(RecompContext ctx) {
        // This wrapper reads its slot only while it runs. Having the method here does not by
        // itself read, check or fill the slot.
        Funcs.Patches.FUN_0201AA80.Invoke(ctx);
    }
    
        public static void FUN_0201AA98(RecompContext ctx) {
        Funcs.Patches.FUN_0201AA98.Invoke(ctx);
    }
    
        public static void FUN_0201ABB8(RecompContext ctx) {
        Funcs.Patches.FUN_0201ABB8.Invoke(ctx);
    }
    
        public static void FUN_0201ABF0(RecompContext ctx) {
        Funcs.Patches.FUN_0201ABF0.Invoke(ctx);
    }
    
        public static void FUN_0201AC5C(RecompContext ctx) {
        Funcs.Patches.FUN_0201AC5C.Invoke(ctx);
    }
    
        public static void FUN_0201AC9C(RecompContext ctx) {
        Funcs.Patches.FUN_0201AC9C.Invoke(ctx);
    }
    
        public static void FUN_0201ACE0(RecompContext ctx) {
        Funcs.Patches.FUN_0201ACE0.Invoke(ctx);
    }
    
        public static void FUN_0201AD70(RecompContext ctx) {
        // No argument besides ctx can be passed. Any input the entry needs, such as register
        // values, must already be set in ctx before this call is made.
        Funcs.Patches.FUN_0201AD70.Invoke(ctx);
    }
    
        public static void FUN_0201AD84(RecompContext ctx) {
        Funcs.Patches.FUN_0201AD84.Invoke(ctx);
    }
    
        public static void FUN_0201ADA0(RecompContext ctx) {
        Funcs.Patches.FUN_0201ADA0.Invoke(ctx);
    }
    
        public static void FUN_0201ADC4(RecompContext ctx) {
        Funcs.Patches.FUN_0201ADC4.Invoke(ctx);
    }
    
        public static void FUN_0201ADFC(RecompContext ctx) {
        Funcs.Patches.FUN_0201ADFC.Invoke(ctx);
    }
    
        public static void FUN_0201AE08(RecompContext ctx) {
        Funcs.Patches.FUN_0201AE08.Invoke(ctx);
    }
    
        public static void FUN_0201AE24(RecompContext ctx) {
        Funcs.Patches.FUN_0201AE24.Invoke(ctx);
    }
    
        public static void FUN_0201AE50(RecompContext ctx) {
        Funcs.Patches.FUN_0201AE50.Invoke(ctx);
    }
    
        public static void FUN_0201AE7C(RecompContext ctx) {
        Funcs.Patches.FUN_0201AE7C.Invoke(ctx);
    }
    
        public static void FUN_0201AEB4(RecompContext ctx) {
        Funcs.Patches.FUN_0201AEB4.Invoke(ctx);
    }
    
        public static void FUN_0201AEF0(RecompContext ctx) {
        // Control returns to the exact C# call site. No return address is read from ctx here, so
        // whatever the entry leaves in ctx.R14 has no effect on where this method returns.
        Funcs.Patches.FUN_0201AEF0.Invoke(ctx);
    }
    
        public static void FUN_0201AF00(RecompContext ctx) {
        Funcs.Patches.FUN_0201AF00.Invoke(ctx);
    }
    
        public static void FUN_0201AF10(RecompContext ctx) {
        Funcs.Patches.FUN_0201AF10.Invoke(ctx);
    }
    
        public static void FUN_0201AF50(RecompContext ctx) {
        Funcs.Patches.FUN_0201AF50.Invoke(ctx);
    }
    
        public static void FUN_0201AF6C(RecompContext ctx) {
        Funcs.Patches.FUN_0201AF6C.Invoke(ctx);
    }
    
        public static void FUN_0201AFC0(RecompContext ctx) {
        Funcs.Patches.FUN_0201AFC0.Invoke(ctx);
    }
    
        public static void FUN_0201AFD0(RecompContext ctx) {
        Funcs.Patches.FUN_0201AFD0.Invoke(ctx);
    }
    
        public static void FUN_0201AFEC(RecompContext ctx) {
        Funcs.Patches.FUN_0201AFEC.Invoke(ctx);
    }
    
        public static void FUN_0201B008(RecompContext ctx) {
        Funcs.Patches.FUN_0201B008.Invoke(ctx);
    }
    
        public static void FUN_0201B028(RecompContext ctx) {
        Funcs.Patches.FUN_0201B028.Invoke(ctx);
    }
    
        public static void FUN_0201B044(RecompContext ctx) {
        Funcs.Patches.FUN_0201B044.Invoke(ctx);
    }
    
        public static void FUN_0201B094(RecompContext ctx) {
        Funcs.Patches.FUN_0201B094.Invoke(ctx);
    }
    
        public static void FUN_0201B1A0(RecompContext ctx) {
        Funcs.Patches.FUN_0201B1A0.Invoke(ctx);
    }
    
        public static void FUN_0201B220(RecompContext ctx) {
        Funcs.Patches.FUN_0201B220.Invoke(ctx);
    }
    
        public static void FUN_0201B298(RecompContext ctx) {
        Funcs.Patches.FUN_0201B298.Invoke(ctx);
    }
    
        public static void FUN_0201B324(RecompContext ctx) {
        Funcs.Patches.FUN_0201B324.Invoke(ctx);
    }
    
        public static void FUN_0201B344(RecompContext ctx) {
        Funcs.Patches.FUN_0201B344.Invoke(ctx);
    }
    
        public static void FUN_0201B34C(RecompContext ctx) {
        Funcs.Patches.FUN_0201B34C.Invoke(ctx);
    }
    
        public static void FUN_0201B36C(RecompContext ctx) {
        Funcs.Patches.FUN_0201B36C.Invoke(ctx);
    }
    
        public static void FUN_0201B398(RecompContext ctx) {
        Funcs.Patches.FUN_0201B398.Invoke(ctx);
    }
    
        public static void FUN_0201B3B0(RecompContext ctx) {
        // The slot is read once per call. A single call therefore runs one entry from start to
        // finish, even if the slot is changed while it runs.
        Funcs.Patches.FUN_0201B3B0.Invoke(ctx);
    }
    
        public static void FUN_0201B3DC(RecompContext ctx) {
        // A caller that needs the routine as first built, ignoring replacements, cannot get it
        // through this method. The wrapper only ever runs whatever the slot holds at the moment of
        // the call.
        Funcs.Patches.FUN_0201B3DC.Invoke(ctx);
    }
    
        public static void FUN_0201B41C(RecompContext ctx) {
        Funcs.Patches.FUN_0201B41C.Invoke(ctx);
    }
    
        public static void FUN_0201B458(RecompContext ctx) {
        Funcs.Patches.FUN_0201B458.Invoke(ctx);
    }
    
        public static void FUN_0201B468(RecompContext ctx) {
        Funcs.Patches.FUN_0201B468.Invoke(ctx);
    }
    
        public static void FUN_0201B484(RecompContext ctx) {
        Funcs.Patches.FUN_0201B484.Invoke(ctx);
    }
    
        public static void FUN_0201B4A4(RecompContext ctx) {
        Funcs.Patches.FUN_0201B4A4.Invoke(ctx);
    }
    
        public static void FUN_0201B4AC(RecompContext ctx) {
        Funcs.Patches.FUN_0201B4AC.Invoke(ctx);
    }
    
        public static void FUN_0201B4D0(RecompContext ctx) {
        // The body refers to no other wrapper or slot. Changing this one cannot change how any
        // other entry point in the file behaves.
        Funcs.Patches.FUN_0201B4D0.Invoke(ctx);
    }
    
        public static void FUN_0201B4F0(RecompContext ctx) {
        Funcs.Patches.FUN_0201B4F0.Invoke(ctx);
    }
    
        public static void FUN_0201B514(RecompContext ctx) {
        Funcs.Patches.FUN_0201B514.Invoke(ctx);
    }
    
        public static void FUN_0201B544(RecompContext ctx) {
        Funcs.Patches.FUN_0201B544.Invoke(ctx);
    }
    
        public static void FUN_0201B574(RecompContext ctx) {
        Funcs.Patches.FUN_0201B574.Invoke(ctx);
    }
    
        public static void FUN_0201B59C(RecompContext ctx) {
        Funcs.Patches.FUN_0201B59C.Invoke(ctx);
    }
    
        public static void FUN_0201B5A4(RecompContext ctx) {
        Funcs.Patches.FUN_0201B5A4.Invoke(ctx);
    }
    
        public static void FUN_0201B5CC(RecompContext ctx) {
        Funcs.Patches.FUN_0201B5CC.Invoke(ctx);
    }
    
        public static void FUN_0201B5D4(RecompContext ctx) {
        Funcs.Patches.FUN_0201B5D4.Invoke(ctx);
    }
    
        /// <summary>
        /// From here on the listing is not sorted by address: these entries have lower addresses
        /// than those above. Their order in the file has no effect on dispatch, since each call
        /// goes by name.
        /// </summary>
        public static void FUN_020023B8(RecompContext ctx) {
        Funcs.Patches.FUN_020023B8.Invoke(ctx);
    }
    
        /// <summary>
        /// From FUN_020023B8 onward the suffixes ascend again: 0x020023B8, 0x02002508, 0x020025A4
        /// and so on up to 0x02002C68 at the end. The listing is therefore two ascending runs, with
        /// the break after FUN_0201B5D4.
        /// </summary>
        public static void FUN_02002508(RecompContext ctx) {
        Funcs.Patches.FUN_02002508.Invoke(ctx);
    }
    
        public static void FUN_020025A4(RecompContext ctx) {
        Funcs.Patches.FUN_020025A4.Invoke(ctx);
    }
    
        public static void FUN_020026A0(RecompContext ctx) {
        Funcs.Patches.FUN_020026A0.Invoke(ctx);
    }
    
        public static void FUN_02002718(RecompContext ctx) {
        Funcs.Patches.FUN_02002718.Invoke(ctx);
    }
    
        public static void FUN_02002730(RecompContext ctx) {
        Funcs.Patches.FUN_02002730.Invoke(ctx);
    }
    
        public static void FUN_0200278C(RecompContext ctx) {
        Funcs.Patches.FUN_0200278C.Invoke(ctx);
    }
    
        public static void FUN_020027D0(RecompContext ctx) {
        Funcs.Patches.FUN_020027D0.Invoke(ctx);
    }
    
        public static void FUN_02002820(RecompContext ctx) {
        Funcs.Patches.FUN_02002820.Invoke(ctx);
    }
    
        public static void FUN_02002840(RecompContext ctx) {
        Funcs.Patches.FUN_02002840.Invoke(ctx);
    }
    
        public static void FUN_02002850(RecompContext ctx) {
        Funcs.Patches.FUN_02002850.Invoke(ctx);
    }
    
        /// <summary>
        /// From FUN_02002870 through FUN_020028B0 the suffixes step by 0x10: 0x02002870,
        /// 0x02002880, 0x02002890, 0x020028A0 and 0x020028B0.
        /// </summary>
        public static void FUN_02002870(RecompContext ctx) {
        Funcs.Patches.FUN_02002870.Invoke(ctx);
    }
    
        public static void FUN_02002880(RecompContext ctx) {
        Funcs.Patches.FUN_02002880.Invoke(ctx);
    }
    
        public static void FUN_02002890(RecompContext ctx) {
        Funcs.Patches.FUN_02002890.Invoke(ctx);
    }
    
        public static void FUN_020028A0(RecompContext ctx) {
        Funcs.Patches.FUN_020028A0.Invoke(ctx);
    }
    
        public static void FUN_020028B0(RecompContext ctx) {
        Funcs.Patches.FUN_020028B0.Invoke(ctx);
    }
    
        public static void FUN_020028D0(RecompContext ctx) {
        Funcs.Patches.FUN_020028D0.Invoke(ctx);
    }
    
        public static void FUN_0200297C(RecompContext ctx) {
        Funcs.Patches.FUN_0200297C.Invoke(ctx);
    }
    
        public static void FUN_0200298C(RecompContext ctx) {
        Funcs.Patches.FUN_0200298C.Invoke(ctx);
    }
    
        public static void FUN_020029B0(RecompContext ctx) {
        Funcs.Patches.FUN_020029B0.Invoke(ctx);
    }
    
        /// <summary>
        /// Calling this wrapper directly from C# needs nothing but a prepared ctx. There is no
        /// setup step to run first and no teardown afterwards.
        /// </summary>
        public static void FUN_020029CC(RecompContext ctx) {
        Funcs.Patches.FUN_020029CC.Invoke(ctx);
    }
    
        public static void FUN_02002A00(RecompContext ctx) {
        Funcs.Patches.FUN_02002A00.Invoke(ctx);
    }
    
        /// <summary>
        /// FUN_02002A74 and FUN_02002A78 are only 4 apart by suffix and still dispatch
        /// independently, through their own slots.
        /// </summary>
        public static void FUN_02002A74(RecompContext ctx) {
        Funcs.Patches.FUN_02002A74.Invoke(ctx);
    }
    
        public static void FUN_02002A78(RecompContext ctx) {
        Funcs.Patches.FUN_02002A78.Invoke(ctx);
    }
    
        /// <summary>
        /// From here to FUN_02002B30 the suffixes rise by 0xC each: 0x02002AD0, 0x02002ADC,
        /// 0x02002AE8 and so on. That makes nine wrappers with eight steps of 12.
        /// </summary>
        public static void FUN_02002AD0(RecompContext ctx) {
        Funcs.Patches.FUN_02002AD0.Invoke(ctx);
    }
    
        public static void FUN_02002ADC(RecompContext ctx) {
        Funcs.Patches.FUN_02002ADC.Invoke(ctx);
    }
    
        public static void FUN_02002AE8(RecompContext ctx) {
        Funcs.Patches.FUN_02002AE8.Invoke(ctx);
    }
    
        public static void FUN_02002AF4(RecompContext ctx) {
        Funcs.Patches.FUN_02002AF4.Invoke(ctx);
    }
    
        public static void FUN_02002B00(RecompContext ctx) {
        Funcs.Patches.FUN_02002B00.Invoke(ctx);
    }
    
        public static void FUN_02002B0C(RecompContext ctx) {
        Funcs.Patches.FUN_02002B0C.Invoke(ctx);
    }
    
        public static void FUN_02002B18(RecompContext ctx) {
        Funcs.Patches.FUN_02002B18.Invoke(ctx);
    }
    
        public static void FUN_02002B24(RecompContext ctx) {
        Funcs.Patches.FUN_02002B24.Invoke(ctx);
    }
    
        public static void FUN_02002B30(RecompContext ctx) {
        Funcs.Patches.FUN_02002B30.Invoke(ctx);
    }
    
        public static void FUN_02002B40(RecompContext ctx) {
        Funcs.Patches.FUN_02002B40.Invoke(ctx);
    }
    
        public static void FUN_02002B9C(RecompContext ctx) {
        Funcs.Patches.FUN_02002B9C.Invoke(ctx);
    }
    
        public static void FUN_02002BD0(RecompContext ctx) {
        Funcs.Patches.FUN_02002BD0.Invoke(ctx);
    }
    
        /// <summary>
        /// FUN_02002C00, FUN_02002C20, FUN_02002C44 and FUN_02002C68 close the file, with gaps of
        /// 0x20, 0x24 and 0x24 between their suffixes. Each one still forwards on its own.
        /// </summary>
        public static void FUN_02002C00(RecompContext ctx) {
        Funcs.Patches.FUN_02002C00.Invoke(ctx);
    }
    
        public static void FUN_02002C20(RecompContext ctx) {
        Funcs.Patches.FUN_02002C20.Invoke(ctx);
    }
    
        public static void FUN_02002C44(RecompContext ctx) {
        Funcs.Patches.FUN_02002C44.Invoke(ctx);
    }
    
        /// <summary>
        /// Adding a wrapper after this one takes a method of the same shape and a slot of the same
        /// name under Funcs.Patches. Nothing else in this file registers or lists wrappers, so that
        /// pair alone ties a new entry in.
        /// </summary>
        public static void FUN_02002C68(RecompContext ctx) {
        // As with every wrapper above, the caller's code after its call to FUN_02002C68 runs only
        // once this Invoke has returned normally.
        Funcs.Patches.FUN_02002C68.Invoke(ctx);
    }
    
}
