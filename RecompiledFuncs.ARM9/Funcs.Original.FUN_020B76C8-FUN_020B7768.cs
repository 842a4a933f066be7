/*
 * Runs three ARM9 Thumb routines against a RecompContext. Registers, flags and CPSR live in ctx,
 * and memory goes through Memory. Each block adds its cost to Scheduler.Cycles through CPUTiming,
 * and HandleEvents runs once the count reaches Scheduler.NextEvent. Each routine saves registers
 * and its return address on the emulated stack, loads arguments into R0-R3 and calls other Funcs
 * methods in a fixed order, with PushActiveCall/PopActiveCall around every call. After any call,
 * an unwind that TryResumeAt refuses makes the routine return at once; a later entry with a
 * pending resume jumps to the label just after that call. At the end each routine pops its frame
 * and checks the popped return address before it returns, jumps internally, throws or hands
 * control on.
 */
using Scheduler = NTRModern.ARM9.Scheduler;
using Memory = NTRModern.ARM9.Memory;
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Loads = LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// Takes an object pointer in R0 and a selector in R1. It stores values at offsets 12
            /// and 16 of that object, calls a chain of helpers and returns with R3-R6 restored from
            /// the stack.
            /// </summary>
            public static void FUN_020B76C8(LibRecomp.RecompContext ctx) {
                LibRecomp.ARM9.Recomp.NoteEntry(0x20b76c8);
                // The caller's return address with the Thumb bit cleared; the epilogue compares
                // the popped return address against it to decide whether this is a plain return.
                uint armTarget12 = ctx.R14 & ~1u;
                // On re-entry after an unwind, exactly one matching resume address skips the
                // prologue and lands on the label after the call that was interrupted. The
                // register and stack state is then whatever ctx already holds, so the frame is not
                // pushed a second time.
                if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20b76d6)) goto label_0x20b76d6;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20b76dc)) goto label_0x20b76dc;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20b76e2)) goto label_0x20b76e2;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20b76ec)) goto label_0x20b76ec;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20b76f4)) goto label_0x20b76f4;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20b76fa)) goto label_0x20b76fa;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20b7714)) goto label_0x20b7714;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20b7716)) goto label_0x20b7716;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20b7720)) goto label_0x20b7720;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20b7736)) goto label_0x20b7736;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20b76c0, 7, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x20b76c8);
                // The event check happens once at entry, after the first block's cost is added,
                // not before each later block.
                if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x20b76c8);
                // Pushes R3, R4, R5, R6 and R14 as five consecutive words from SP-20 upward, with
                // R14 at the highest address, so the epilogue can pop them in the same order.
                uint spOrig44 = ctx.R13;
                uint addrOrig38 = spOrig44 - 20;
                Memory.Write32(addrOrig38, ctx.R3);
                Memory.Write32(addrOrig38 + 4, ctx.R4);
                Memory.Write32(addrOrig38 + 8, ctx.R5);
                Memory.Write32(addrOrig38 + 12, ctx.R6);
                Memory.Write32(addrOrig38 + 16, ctx.R14);
                // The cost is lowered by the saving CPUTiming reports for a sequential five-word
                // run at this address, rather than charging five separate stores.
                Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(addrOrig38, 5, true);
                ctx.R13 = spOrig44 - 20;
                // Reserves 12 more bytes below the saved registers; the three words at SP, SP+4
                // and SP+8 hold the stack arguments for FUN_020B63AC further down.
                ctx.R13 = ctx.R13 - 12;
                // R5 keeps the incoming object pointer for the whole routine and is restored by
                // the epilogue.
                ctx.R5 = ctx.R0;
                // Only the cost of reading the word at 0x20b7738, just past this routine's code,
                // is charged; the constant on the next line is assigned directly.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20b7738);
                ctx.R0 = 0x2195b58;
                {
                    // Copies the incoming R1 into R4 with an add of zero; adding 0 always leaves C
                    // and V clear, while N and Z follow the value. R4 must still hold this
                    // selector after the next three calls, as the ARM calling convention requires
                    // of callees.
                    uint __op_0 = ctx.R1;
                    uint __op_1 = 0;
                    uint __res_0 = __op_0 + __op_1;
                    ctx.N = (int)__res_0 < 0;
                    ctx.Z = __res_0 == 0;
                    ctx.C = __res_0 < __op_0;
                    ctx.V = ((int)((__op_0 ^ __res_0) & (__op_1 ^ __res_0)) < 0);
                    ctx.R4 = __res_0;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2026178, true);
                // Return addresses are written with bit 0 set (0x20b76d6 | 1 = 0x20b76d7) to mark
                // a Thumb return. The pushed active-call address is the same location with bit 0
                // clear, which is also the label resumed after an unwind.
                ctx.R14 = 0x20b76d7;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x20b76d6);
                Funcs.FUN_02026178(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                // Outside an unwind this condition is false and execution falls through to the
                // label; the same pattern follows every call below.
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20b76d6)) return;
            label_0x20b76d6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20b76c0, 3, true);
                {
                    // Moves the immediate 4 into R0 as the only argument to FUN_0205A428; only N
                    // and Z are updated, C and V keep their prior values.
                    uint __res = 0x00000004;
                    ctx.N = (int)__res < 0;
                    ctx.Z = __res == 0;
                    ctx.R0 = __res;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x205a428, true);
                ctx.R14 = 0x20b76dd;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x20b76dc);
                Funcs.FUN_0205A428(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20b76dc)) return;
            label_0x20b76dc:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20b76c0, 2, true) + CPUTiming.FetchCycles(0x20b76e0, 1, true);
                {
                    // Passes the object pointer as R0 to FUN_020D09B4; the value that call leaves
                    // in R0 is stored at offset 12 of the object just below.
                    uint __op_0 = ctx.R5;
                    uint __op_1 = 0;
                    uint __res_0 = __op_0 + __op_1;
                    ctx.N = (int)__res_0 < 0;
                    ctx.Z = __res_0 == 0;
                    ctx.C = __res_0 < __op_0;
                    ctx.V = ((int)((__op_0 ^ __res_0) & (__op_1 ^ __res_0)) < 0);
                    ctx.R0 = __res_0;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20d09b4, true);
                ctx.R14 = 0x20b76e3;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x20b76e2);
                Funcs.FUN_020D09B4(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20b76e2)) return;
            label_0x20b76e2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20b76e0, 4, true);
                // R6 starts at 0 and becomes 1 only when the selector in R4 equals 5. It later
                // scales a 40-byte offset, so it picks one of two addresses.
                ctx.R6 = 0x00000000;
                Memory.Write32(ctx.R5 + 12, ctx.R0);
                {
                    // Subtraction-style compare of the selector with 5; only Z decides the branch.
                    // For example R4 = 5 gives a result of 0, Z set and R6 = 1, while R4 = 7
                    // leaves Z clear and R6 = 0.
                    uint __cmp_0 = ctx.R4;
                    uint __cmp_1 = 5;
                    uint __cmp_res = __cmp_0 - __cmp_1;
                    ctx.Z = __cmp_res == 0;
                    ctx.C = __cmp_0 >= __cmp_1;
                    ctx.V = ((int)((__cmp_0 ^ __cmp_1) & (__cmp_0 ^ __cmp_res)) < 0);
                }
                // Both paths reach label_0x20b76ec. The taken branch charges jump cycles, and the
                // fall-through charges one more fetch for the extra move.
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20b76ec, true);
                }
                else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20b76e0, 1, true);
                    ctx.R6 = 0x00000001;
                }
            label_0x20b76ec:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20b76e0, 4, true);
                {
                    // Bitwise NOT of 0x37 gives 0xFFFFFFC8, which is -56 as a signed int, so N is
                    // set and Z is clear. This is the argument to FUN_02026998.
                    uint __res = ~(uint)0x37;
                    ctx.N = (int)__res < 0;
                    ctx.Z = __res == 0;
                    ctx.R0 = __res;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2026998, true);
                ctx.R14 = 0x20b76f5;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x20b76f4);
                Funcs.FUN_02026998(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20b76f4)) return;
            label_0x20b76f4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20b76e0, 3, true);
                {
                    // Keeps FUN_02026998's result in R4 and also leaves it in R0 as the argument
                    // to FUN_02026E04.
                    uint __op_0 = ctx.R0;
                    uint __op_1 = 0;
                    uint __res_0 = __op_0 + __op_1;
                    ctx.N = (int)__res_0 < 0;
                    ctx.Z = __res_0 == 0;
                    ctx.C = __res_0 < __op_0;
                    ctx.V = ((int)((__op_0 ^ __res_0) & (__op_1 ^ __res_0)) < 0);
                    ctx.R4 = __res_0;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2026e04, true);
                ctx.R14 = 0x20b76fb;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x20b76fa);
                Funcs.FUN_02026E04(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20b76fa)) return;
            label_0x20b76fa:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20b76e0, 3, true) + CPUTiming.FetchCycles(0x20b7700, 3, true);
                // Writes 0x38 and then 1 into the first two words at the address FUN_02026E04
                // returned in R0. That address is not checked for zero here.
                ctx.R1 = 0x00000038;
                Memory.Write32(ctx.R0, ctx.R1);
                ctx.R1 = 0x00000001;
                Memory.Write32(ctx.R0 + 4, ctx.R1);
                {
                    // Tests R4, the result of FUN_02026998; when it is zero the FUN_020CFADC call
                    // is skipped and zero is what gets stored at offset 16.
                    uint __cmp_res = ctx.R4;
                    ctx.Z = __cmp_res == 0;
                }
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20b7716, true);
                    goto label_0x20b7716;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20b7700, 7, true);
                // Builds R1 = 0x20f0cdc + R6 * 0x28. With R6 = 0 this is 0x20f0cdc; with R6 = 1 it
                // is 0x20f0cdc + 40 = 0x20f0d04.
                ctx.R1 = 0x00000028;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20b7740);
                ctx.R2 = 0x20f0cdc;
                {
                    // Only a 32-bit product is kept and no flags are set; R6 is 0 or 1, so the
                    // product is 0 or 40.
                    ctx.R1 = ctx.R6 * ctx.R1;
                }
                ctx.R0 = ctx.R4;
                {
                    uint __op_0 = ctx.R2;
                    uint __op_1 = ctx.R1;
                    uint __res_0 = __op_0 + __op_1;
                    ctx.N = (int)__res_0 < 0;
                    ctx.Z = __res_0 == 0;
                    ctx.C = __res_0 < __op_0;
                    ctx.V = ((int)((__op_0 ^ __res_0) & (__op_1 ^ __res_0)) < 0);
                    ctx.R1 = __res_0;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20cfadc, true);
                ctx.R14 = 0x20b7715;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x20b7714);
                Funcs.FUN_020CFADC(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20b7714)) return;
            label_0x20b7714:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20b7700, 1, true);
                // On the non-zero path, FUN_020CFADC's result replaces R4, so offset 16 receives
                // that result instead of FUN_02026998's.
                ctx.R4 = ctx.R0;
            // Both paths meet here; R4 is either zero or the FUN_020CFADC result.
            label_0x20b7716:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20b7700, 5, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20b7744);
                // Second literal read, from 0x20b7744; this constant becomes R1 for FUN_020D0730,
                // with the object pointer in R0.
                ctx.R1 = 0x20f77dc;
                {
                    uint __op_0 = ctx.R5;
                    uint __op_1 = 0;
                    uint __res_0 = __op_0 + __op_1;
                    ctx.N = (int)__res_0 < 0;
                    ctx.Z = __res_0 == 0;
                    ctx.C = __res_0 < __op_0;
                    ctx.V = ((int)((__op_0 ^ __res_0) & (__op_1 ^ __res_0)) < 0);
                    ctx.R0 = __res_0;
                }
                // Stores R4 at offset 16 of the object before the call, so FUN_020D0730 can
                // already see it there.
                Memory.Write32(ctx.R5 + 16, ctx.R4);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20d0730, true);
                ctx.R14 = 0x20b7721;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x20b7720);
                Funcs.FUN_020D0730(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20b7720)) return;
            label_0x20b7720:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20b7720, 11, true);
                // Fills the three reserved stack words with 0x20, 0x12 and 1 (SP, SP+4, SP+8),
                // then sets R0-R3 to 1, 1, 0, 0 for FUN_020B63AC.
                ctx.R0 = 0x00000020;
                Memory.Write32(ctx.R13, ctx.R0);
                ctx.R0 = 0x00000012;
                Memory.Write32(ctx.R13 + 4, ctx.R0);
                ctx.R0 = 0x00000001;
                ctx.R1 = 0x00000001;
                ctx.R2 = 0x00000000;
                {
                    uint __res = 0x00000000;
                    ctx.N = (int)__res < 0;
                    ctx.Z = __res == 0;
                    ctx.R3 = __res;
                }
                // R0 is still 1 here, so the third stack word is 1; this store has to come after
                // R0 is reset from 0x12.
                Memory.Write32(ctx.R13 + 8, ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20b63ac, true);
                ctx.R14 = 0x20b7737;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x20b7736);
                Funcs.FUN_020B63AC(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20b7736)) return;
            label_0x20b7736:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20b7720, 2, true);
                {
                    // Drops the 12-byte argument area so that SP points back at the saved R3 word
                    // before the pop.
                    uint __add_0 = ctx.R13;
                    uint __add_1 = 12;
                    ctx.R13 = __add_0 + __add_1;
                }
                uint addrOrig42 = ctx.R13;
                uint addrAligned43 = addrOrig42;
                // R3-R6 come back from the stack; R3 gets the caller's value back, not the value
                // set for FUN_020B63AC. The return address comes from the fifth word into a local,
                // not into R14.
                ctx.R3 = Memory.Read32(addrAligned43);
                ctx.R4 = Memory.Read32(addrAligned43 + 4);
                ctx.R5 = Memory.Read32(addrAligned43 + 8);
                ctx.R6 = Memory.Read32(addrAligned43 + 12);
                uint targetOrig46 = Memory.Read32(addrAligned43 + 16);
                // The pop gets the same sequential-transfer saving as the push, this time for a
                // load.
                Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(addrAligned43, 5, false);
                ctx.R13 = addrOrig42 + 20;
                // Bit 0 of the popped address picks the Thumb or ARM timing for the return branch.
                Scheduler.Cycles += CPUTiming.JumpCycles(targetOrig46, (targetOrig46 & 1) != 0);
                // The usual case is that the popped address, with bit 0 cleared, matches the R14
                // saved at entry; control then simply falls through to the CPSR update.
                if ((targetOrig46 & ~(uint)1) != armTarget12) {
                    // A popped address equal to one of this routine's own branch targets continues
                    // execution inside this method.
                    switch (targetOrig46 & ~(uint)1) {
                        case 0x20b76ec: goto label_0x20b76ec;
                        case 0x20b7716: goto label_0x20b7716;
                    }
                    // The unsigned subtraction wraps for addresses below 0x20b76ca, so the test
                    // holds only for 0x20b76ca up to 0x20b7747 (0x20b76ca + 126 = 0x20b7748). Any
                    // such address not matched by the switch makes this routine throw.
                    if ((targetOrig46 & ~(uint)1) - 0x20b76ca < 126) {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_020B76C8", 0x20b7738, targetOrig46);
                    }
                    // Addresses outside the routine go to IndirectJump. TailJump then receives the
                    // R14 value saved just before it and the expected return address.
                    uint savedAddr11 = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, targetOrig46);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, savedAddr11, armTarget12);
                }
                // The value written copies bit 0 of the return address into the T bit (0x20) and
                // keeps every other CPSR bit.
                ctx.WriteCPSR((ctx.CPSR & ~(uint)0x00000020) | ((targetOrig46 & 1) << 5), 0xFF);
            }
            /// <summary>
            /// Stores a fixed word into the first word of the object passed in R0 and calls three
            /// helpers with that object. It returns the same pointer in R0 and saves and restores
            /// R4 around the calls.
            /// </summary>
            public static void FUN_020B7748(LibRecomp.RecompContext ctx) {
                LibRecomp.ARM9.Recomp.NoteEntry(0x20b7748);
                // Same role as in the first routine: the entry R14 without bit 0 is what a normal
                // return must match.
                uint armTarget10 = ctx.R14 & ~1u;
                if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20b7756)) goto label_0x20b7756;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20b775a)) goto label_0x20b775a;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20b7760)) goto label_0x20b7760;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20b7740, 7, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x20b7748);
                if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x20b7748);
                uint spOrig22 = ctx.R13;
                uint addrOrig16 = spOrig22 - 8;
                // Two-word frame: R4 at SP-8 and R14 at SP-4, with SP lowered by 8 afterwards.
                Memory.Write32(addrOrig16, ctx.R4);
                Memory.Write32(addrOrig16 + 4, ctx.R14);
                Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(addrOrig16, 2, true);
                ctx.R13 = spOrig22 - 8;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20b7764);
                ctx.R1 = 0x210bf30;
                {
                    // Copies the object pointer into R4, updating only C and V, which adding 0
                    // always clears.
                    uint __op_0 = ctx.R0;
                    uint __op_1 = 0;
                    uint __res_0 = __op_0 + __op_1;
                    ctx.C = __res_0 < __op_0;
                    ctx.V = ((int)((__op_0 ^ __res_0) & (__op_1 ^ __res_0)) < 0);
                    ctx.R4 = __res_0;
                }
                // Writes the constant 0x210bf30 into the first word of the object before any
                // helper runs.
                Memory.Write32(ctx.R4, ctx.R1);
                {
                    // FUN_020D0924 is called with the object still in R0 (R0 was not changed) and
                    // 0x15 in R1.
                    uint __res = 0x00000015;
                    ctx.N = (int)__res < 0;
                    ctx.Z = __res == 0;
                    ctx.R1 = __res;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20d0924, true);
                ctx.R14 = 0x20b7757;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x20b7756);
                Funcs.FUN_020D0924(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20b7756)) return;
            label_0x20b7756:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20b7740, 2, true);
                // FUN_020D0038 gets whatever FUN_020D0924 left in R0 and R1; this routine sets no
                // arguments for it.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20d0038, true);
                ctx.R14 = 0x20b775b;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x20b775a);
                Funcs.FUN_020D0038(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20b775a)) return;
            label_0x20b775a:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20b7740, 3, true);
                {
                    // Reloads the object pointer from R4 into R0 for FUN_020CF3B4, relying on R4
                    // surviving the two calls before it.
                    uint __op_0 = ctx.R4;
                    uint __op_1 = 0;
                    uint __res_0 = __op_0 + __op_1;
                    ctx.N = (int)__res_0 < 0;
                    ctx.Z = __res_0 == 0;
                    ctx.C = __res_0 < __op_0;
                    ctx.V = ((int)((__op_0 ^ __res_0) & (__op_1 ^ __res_0)) < 0);
                    ctx.R0 = __res_0;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20cf3b4, true);
                ctx.R14 = 0x20b7761;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x20b7760);
                Funcs.FUN_020CF3B4(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20b7760)) return;
            label_0x20b7760:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20b7760, 2, true);
                {
                    // Returns the object pointer in R0 whatever FUN_020CF3B4 returned.
                    uint __op_0 = ctx.R4;
                    uint __op_1 = 0;
                    uint __res_0 = __op_0 + __op_1;
                    ctx.N = (int)__res_0 < 0;
                    ctx.Z = __res_0 == 0;
                    ctx.C = __res_0 < __op_0;
                    ctx.V = ((int)((__op_0 ^ __res_0) & (__op_1 ^ __res_0)) < 0);
                    ctx.R0 = __res_0;
                }
                uint addrOrig20 = ctx.R13;
                uint addrAligned21 = addrOrig20;
                // Pops R4 and then the return address; SP ends up 8 higher, back where it was at
                // entry.
                ctx.R4 = Memory.Read32(addrAligned21);
                uint targetOrig24 = Memory.Read32(addrAligned21 + 4);
                Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(addrAligned21, 2, false);
                ctx.R13 = addrOrig20 + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(targetOrig24, (targetOrig24 & 1) != 0);
                if ((targetOrig24 & ~(uint)1) != armTarget10) {
                    // The range runs from 0x20b774a up to 0x20b7767 (0x20b774a + 30 = 0x20b7768).
                    // No internal labels are accepted as return targets here, so every in-range
                    // mismatch throws.
                    if ((targetOrig24 & ~(uint)1) - 0x20b774a < 30) {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_020B7748", 0x20b7762, targetOrig24);
                    }
                    uint savedAddr9 = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, targetOrig24);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, savedAddr9, armTarget10);
                }
                // As in the first routine, bit 0 of the address actually returned to selects the
                // Thumb state.
                ctx.WriteCPSR((ctx.CPSR & ~(uint)0x00000020) | ((targetOrig24 & 1) << 5), 0xFF);
            }
            /// <summary>
            /// Same setup as FUN_020B7748 but with constant 0x210bef4 and R1 = 0xf. It then
            /// releases a value held at offset 12 of the object and calls two more helpers before
            /// it returns the object in R0.
            /// </summary>
            public static void FUN_020B7768(LibRecomp.RecompContext ctx) {
                LibRecomp.ARM9.Recomp.NoteEntry(0x20b7768);
                uint armTarget15 = ctx.R14 & ~1u;
                if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20b7776)) goto label_0x20b7776;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20b777a)) goto label_0x20b777a;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20b7784)) goto label_0x20b7784;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20b7788)) goto label_0x20b7788;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20b778e)) goto label_0x20b778e;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20b7794)) goto label_0x20b7794;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20b7760, 7, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x20b7768);
                if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x20b7768);
                uint spOrig44 = ctx.R13;
                uint addrOrig38 = spOrig44 - 8;
                Memory.Write32(addrOrig38, ctx.R4);
                Memory.Write32(addrOrig38 + 4, ctx.R14);
                Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(addrOrig38, 2, true);
                ctx.R13 = spOrig44 - 8;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20b7798);
                // Literal read from 0x20b7798; the constant is written into the object's first
                // word just below.
                ctx.R1 = 0x210bef4;
                {
                    uint __op_0 = ctx.R0;
                    uint __op_1 = 0;
                    uint __res_0 = __op_0 + __op_1;
                    ctx.C = __res_0 < __op_0;
                    ctx.V = ((int)((__op_0 ^ __res_0) & (__op_1 ^ __res_0)) < 0);
                    ctx.R4 = __res_0;
                }
                // R4 holds the object pointer here and R0 still holds it too, so FUN_020D0924
                // receives the object and 0xf.
                Memory.Write32(ctx.R4, ctx.R1);
                {
                    uint __res = 0x0000000f;
                    ctx.N = (int)__res < 0;
                    ctx.Z = __res == 0;
                    ctx.R1 = __res;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20d0924, true);
                ctx.R14 = 0x20b7777;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x20b7776);
                Funcs.FUN_020D0924(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20b7776)) return;
            label_0x20b7776:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20b7760, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20d0038, true);
                ctx.R14 = 0x20b777b;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x20b777a);
                Funcs.FUN_020D0038(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20b777a)) return;
            label_0x20b777a:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20b7760, 3, true);
                {
                    // Loads the word at offset 12 of the object into R0 and compares it with zero.
                    // A zero word skips both the FUN_020BB87C call and the clearing store.
                    ctx.R0 = Loads.Word(ctx.R4 + 12);
                    uint __cmp_0 = ctx.R0;
                    uint __cmp_1 = 0;
                    uint __cmp_res = __cmp_0 - __cmp_1;
                    ctx.N = (int)__cmp_res < 0;
                    ctx.Z = __cmp_res == 0;
                    ctx.C = __cmp_0 >= __cmp_1;
                    ctx.V = ((int)((__cmp_0 ^ __cmp_1) & (__cmp_0 ^ __cmp_res)) < 0);
                }
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20b7788, true);
                    goto label_0x20b7788;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20b7780, 2, true);
                // FUN_020BB87C is called with the non-zero word from offset 12 in R0.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20bb87c, true);
                ctx.R14 = 0x20b7785;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x20b7784);
                Funcs.FUN_020BB87C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20b7784)) return;
            label_0x20b7784:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20b7780, 2, true);
                // Clears offset 12 afterwards, so running this path again finds zero and skips the
                // call.
                ctx.R0 = 0x00000000;
                Memory.Write32(ctx.R4 + 12, ctx.R0);
            label_0x20b7788:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20b7780, 3, true);
                {
                    // Both paths rejoin here, and FUN_020CF3B4 receives the object pointer again.
                    uint __op_0 = ctx.R4;
                    uint __op_1 = 0;
                    uint __res_0 = __op_0 + __op_1;
                    ctx.N = (int)__res_0 < 0;
                    ctx.Z = __res_0 == 0;
                    ctx.C = __res_0 < __op_0;
                    ctx.V = ((int)((__op_0 ^ __res_0) & (__op_1 ^ __res_0)) < 0);
                    ctx.R0 = __res_0;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20cf3b4, true);
                ctx.R14 = 0x20b778f;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x20b778e);
                Funcs.FUN_020CF3B4(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20b778e)) return;
            label_0x20b778e:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20b7780, 3, true);
                {
                    // FUN_0205799C is the last helper and also takes the object pointer in R0.
                    uint __op_0 = ctx.R4;
                    uint __op_1 = 0;
                    uint __res_0 = __op_0 + __op_1;
                    ctx.N = (int)__res_0 < 0;
                    ctx.Z = __res_0 == 0;
                    ctx.C = __res_0 < __op_0;
                    ctx.V = ((int)((__op_0 ^ __res_0) & (__op_1 ^ __res_0)) < 0);
                    ctx.R0 = __res_0;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x205799c, true);
                ctx.R14 = 0x20b7795;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x20b7794);
                Funcs.FUN_0205799C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20b7794)) return;
            label_0x20b7794:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20b7780, 2, true);
                {
                    // The return value is the object pointer, set after the final call so that
                    // call's R0 is discarded.
                    uint __op_0 = ctx.R4;
                    uint __op_1 = 0;
                    uint __res_0 = __op_0 + __op_1;
                    ctx.N = (int)__res_0 < 0;
                    ctx.Z = __res_0 == 0;
                    ctx.C = __res_0 < __op_0;
                    ctx.V = ((int)((__op_0 ^ __res_0) & (__op_1 ^ __res_0)) < 0);
                    ctx.R0 = __res_0;
                }
                uint addrOrig32 = ctx.R13;
                uint addrAligned33 = addrOrig32;
                // Restores R4 and reads the return address from the two-word frame pushed at
                // entry.
                ctx.R4 = Memory.Read32(addrAligned33);
                uint targetOrig36 = Memory.Read32(addrAligned33 + 4);
                Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(addrAligned33, 2, false);
                ctx.R13 = addrOrig32 + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(targetOrig36, (targetOrig36 & 1) != 0);
                if ((targetOrig36 & ~(uint)1) != armTarget15) {
                    // A popped address equal to the label after the offset-12 check resumes inside
                    // this method.
                    switch (targetOrig36 & ~(uint)1) {
                        case 0x20b7788: goto label_0x20b7788;
                    }
                    // Covers 0x20b776a up to 0x20b779b (0x20b776a + 50 = 0x20b779c); lower
                    // addresses wrap to large unsigned values and fail the test.
                    if ((targetOrig36 & ~(uint)1) - 0x20b776a < 50) {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_020B7768", 0x20b7796, targetOrig36);
                    }
                    uint savedAddr14 = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, targetOrig36);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, savedAddr14, armTarget15);
                }
                // Bit 0 of the popped address is copied into the T bit; all other CPSR bits stay
                // as they were.
                ctx.WriteCPSR((ctx.CPSR & ~(uint)0x00000020) | ((targetOrig36 & 1) << 5), 0xFF);
            }
        }
    }
}
