/*
 * Runs a Thumb routine against the emulated ARM9 state in ctx. Registers are read and written
 * through ctx, memory goes through Bus and Loads, and the cost of each step is added to
 * Scheduler.Cycles. The first argument, R0, picks a value passed to FUN_0206BF14; when it is
 * nonzero, a four-pass loop fills per-slot records in the block that call returns, driven by a
 * signed-byte table at 0x0219F804. The routine then seeds words near 0x021A4820 and polls a
 * halfword at 0x0212919A, calling FUN_02085FFC until bit 1 is set or a table check ends the wait.
 * The return value in R0 comes from the word at 0x021A4820 or is -1, and the caller's R1 is handed
 * to FUN_0203E43C just before returning.
 */
using Bus = NTRModern.ARM9.Memory;
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Loads = LibRecomp.ARM9.Loads;
using Recomp = LibRecomp.ARM9.Recomp;
using Scheduler = NTRModern.ARM9.Scheduler;
using Shifter = LibRecomp.Shifter;
namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// Takes the whole guest register file in ctx. Only R0 and R1 act as inputs, R0 carries
            /// the result back, and R4–R7 and SP are restored before leaving.
            /// </summary>
            public static void FUN_02041340(LibRecomp.RecompContext ctx) {
                Recomp.NoteEntry(0x02041340u);
                // Bit 0 of a Thumb return address marks the instruction set, not part of the
                // address, so it is cleared. The epilogue compares the popped PC with this value
                // to tell a plain return from a jump elsewhere.
                uint __returnAddr = ctx.R14 & ~1u;
                // With a resume pending, each listed address is offered to TakePendingResume in
                // turn and the first one accepted picks the label to continue at. The list holds
                // every call's return point and the internal branch targets; if none matches,
                // execution falls into the normal entry.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x0204134Eu)) goto L0;
                    if (Recomp.TakePendingResume(0x02041350u)) goto L1;
                    if (Recomp.TakePendingResume(0x02041360u)) goto L2;
                    if (Recomp.TakePendingResume(0x0204136Au)) goto L3;
                    if (Recomp.TakePendingResume(0x0204138Cu)) goto L4;
                    if (Recomp.TakePendingResume(0x02041394u)) goto L5;
                    if (Recomp.TakePendingResume(0x020413B6u)) goto L6;
                    if (Recomp.TakePendingResume(0x020413C2u)) goto L7;
                    if (Recomp.TakePendingResume(0x020413C8u)) goto L8;
                    if (Recomp.TakePendingResume(0x020413E0u)) goto L9;
                    if (Recomp.TakePendingResume(0x02041404u)) goto L10;
                    if (Recomp.TakePendingResume(0x02041414u)) goto L11;
                    if (Recomp.TakePendingResume(0x02041424u)) goto L12;
                    if (Recomp.TakePendingResume(0x0204142Cu)) goto L13;
                    if (Recomp.TakePendingResume(0x02041446u)) goto L14;
                    if (Recomp.TakePendingResume(0x0204144Au)) goto L15;
                    if (Recomp.TakePendingResume(0x0204144Eu)) goto L16;
                    if (Recomp.TakePendingResume(0x02041494u)) goto L17;
                    if (Recomp.TakePendingResume(0x02041498u)) goto L18;
                    if (Recomp.TakePendingResume(0x020414A4u)) goto L19;
                    if (Recomp.TakePendingResume(0x020414D0u)) goto L20;
                    if (Recomp.TakePendingResume(0x020414DCu)) goto L21;
                    if (Recomp.TakePendingResume(0x020414E0u)) goto L22;
                    if (Recomp.TakePendingResume(0x020414E8u)) goto L23;
                }
                // Events are checked at block starts: once Cycles reaches NextEvent, HandleEvents
                // runs before the block's work.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02041340u, 5, true);
                Recomp.NoteBlock(ctx, 0x02041340u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x02041340u);
                }
                // Pushes R4–R7 and LR as 20 bytes, lowest address first, which is the order the
                // epilogue reads them back. SequentialSaving is subtracted after the burst of
                // stores, as it is after the loads at exit.
                uint __r13_1 = ctx.R13;
                uint __r13_2 = __r13_1 - 20u;
                Bus.Write32(__r13_2, ctx.R4);
                Bus.Write32(__r13_2 + 4u, ctx.R5);
                Bus.Write32(__r13_2 + 8u, ctx.R6);
                Bus.Write32(__r13_2 + 12u, ctx.R7);
                Bus.Write32(__r13_2 + 16u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__r13_2, 5, true);
                ctx.R13 = __r13_1 - 20u;
                // Reserves a 76-byte local frame. [SP] keeps the caller's R1, [SP+4] a table-entry
                // pointer, and SP+8 and SP+0x18 are buffers whose addresses are passed to calls in
                // the loop.
                ctx.R13 = ctx.R13 - 76u;
                // R5 keeps the first argument for most of the function. It is tested before the
                // slot loop, when picking which three words to set, when choosing 0x63 or 0x30,
                // inside the polling loop and when forming the result.
                uint __set_76 = ctx.R0;
                ctx.Z = __set_76 == 0u;
                ctx.R5 = __set_76;
                // The caller's R1 must outlive several calls, so it is parked at [SP] and reloaded
                // at L22 as the second argument to FUN_0203E43C.
                Bus.Write32(ctx.R13, ctx.R1);
                // R2 becomes the third argument to FUN_0206BF14: 0x3D when R0 is zero, 0x7C
                // otherwise.
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0204134Eu, true);
                    goto L0;
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02041340u, 2, true);
                    ctx.R2 = 0x7Cu;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02041350u, true);
                    goto L1;
                }
L0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02041340u, 1, true);
                ctx.R2 = 0x3Du;
L1:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02041340u, 8, true);
                // Each constant load charges a word read at its pool address, while the constant
                // itself is placed in the register directly.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020414F0u);
                // The first argument is the pointer stored at 0x0219E1EC plus 0x210 (0x21 << 4).
                // R7 keeps 0x210 so it can be raised to the loop's multiplier.
                ctx.R0 = 0x0219E1ECu;
                ctx.R7 = 0x21u;
                ctx.R0 = Loads.Word
                    (ctx.R0);
                ctx.R7 = ctx.R7 << 4;
                uint __immu_10 = ctx.R0;
                uint __immu_11 = ctx.R7;
                uint __add_12 = __immu_10 + __immu_11;
                ctx.C = __add_12 < __immu_10; ctx.V = (int)((__immu_10 ^ __add_12) & (__immu_11 ^ __add_12)) < 0;
                ctx.R0 = __add_12;
                // R1 = 1 is the second argument to FUN_0206BF14.
                uint __set_78 = 0x1u;
                ctx.N = (int)__set_78 < 0; ctx.Z = __set_78 == 0u;
                ctx.R1 = __set_78;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206BF14u, true);
                // The return address gets bit 0 set so the return lands in Thumb state.
                // PushActiveCall and PopActiveCall bracket the call, and if the callee leaves an
                // unwind in progress this function returns unless TryResumeAt accepts this call
                // site.
                ctx.R14 = 0x02041361u;
                Recomp.PushActiveCall(0x02041360u);
                Funcs.FUN_0206BF14(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02041360u)) return;
L2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02041360u, 3, true);
                // The pointer returned by FUN_0206BF14 stays in R6 as the base of every record
                // write below. A zero R5 skips the slot loop entirely.
                ctx.R6 = ctx.R0;
                uint __immu_13 = ctx.R5;
                ctx.Z = __immu_13 == 0u;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020413C8u, true);
                    goto L8;
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02041360u, 2, true);
                    // The loop index R4 runs from 0 to 3. R7 = 0x210 + 0x46 = 0x256, the
                    // multiplier applied to each table entry.
                    ctx.R4 = 0u;
                    ctx.R7 = ctx.R7 + 0x46u;
                    goto L3;
                }
L3:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02041360u, 9, true);
                Recomp.NoteBlock(ctx, 0x0204136Au);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x0204136Au);
                }
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020414F4u);
                ctx.R0 = 0x0219F804u;
                ctx.R0 = ctx.R0 + ctx.R4;
                // [SP+4] keeps the address of entry R4 (0x0219F804 + R4) across the two calls,
                // because R0 is overwritten. L5 reloads it to read the same byte again.
                Bus.Write32(ctx.R13 + 4u, ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020414F4u);
                ctx.R0 = 0x0219F804u;
                // Entries are signed bytes, and comparing with ~0 (0xFFFFFFFF) tests for -1. An
                // entry of -1 sends the slot to L6 and skips both calls.
                ctx.R2 = (uint)(sbyte)Bus.Read8(ctx.R0 + ctx.R4);
                ctx.R0 = 0u;
                ctx.R0 = ~ctx.R0;
                uint __immu_14 = ctx.R2;
                uint __immu_15 = ctx.R0;
                uint __sub_16 = __immu_14 - __immu_15;
                ctx.Z = __sub_16 == 0u;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020413B6u, true);
                    goto L6;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02041360u, 2, true) + CPUTiming.FetchCycles(0x02041380u, 6, true);
                // For a valid entry e, R1 = 0x021A1B8C + e * 0x256, and the halfword at +0x14 from
                // there is the second argument; e = 2 gives 0x021A2038 and reads 0x021A204C. R2
                // still holds 0x021A1B8C as the third argument.
                ctx.R1 = ctx.R2;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020414F8u);
                ctx.R2 = 0x021A1B8Cu;
                uint __immu_17 = ctx.R7;
                uint __immu_18 = ctx.R1;
                uint __mul_19 = __immu_17 * __immu_18;
                ctx.R1 = __mul_19;
                uint __immu_20 = ctx.R2;
                uint __immu_21 = ctx.R1;
                uint __add_22 = __immu_20 + __immu_21;
                ctx.N = (int)__add_22 < 0; ctx.Z = __add_22 == 0u; ctx.C = __add_22 < __immu_20; ctx.V = (int)((__immu_20 ^ __add_22) & (__immu_21 ^ __add_22)) < 0;
                ctx.R1 = __add_22;
                ctx.R1 = Loads.Halfword
                    (ctx.R1 + 0x14u);
                // FUN_0203C8C0 receives SP+8 in R0. L4 then passes SP+0x18 and the same SP+8 to
                // FUN_02075FE4.
                ctx.R0 = ctx.R13 + 0x08u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C8C0u, true);
                ctx.R14 = 0x0204138Du;
                Recomp.PushActiveCall(0x0204138Cu);
                Funcs.FUN_0203C8C0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204138Cu)) return;
L4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02041380u, 4, true);
                ctx.R0 = ctx.R13 + 0x18u;
                ctx.R1 = ctx.R13 + 0x08u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02075FE4u, true);
                ctx.R14 = 0x02041395u;
                Recomp.PushActiveCall(0x02041394u);
                Funcs.FUN_02075FE4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02041394u)) return;
L5:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02041380u, 6, true) + CPUTiming.FetchCycles(0x020413A0u, 11, true);
                // A slot's record starts at R6 + R4 * 0x60 (R4 doubled, then times 0x30), so slot
                // 3 starts at R6 + 0x120.
                ctx.R1 = ctx.R4 << 1;
                ctx.R0 = 0x30u;
                uint __mul_23 = ctx.R1 * ctx.R0;
                ctx.R0 = __mul_23;
                ctx.R1 = ctx.R13 + 0x18u;
                ctx.R1 = ctx.R1 + 0x32u;
                // The byte at SP+0x4A (offset 0x32 into the SP+0x18 buffer), minus 1, goes to
                // record +0x50; a zero byte stores 0xFFFFFFFF.
                ctx.R1 = Bus.Read8(ctx.R1);
                ctx.R0 = ctx.R6 + ctx.R0;
                ctx.R2 = Loads.Word(ctx.R13 + 0x04u);
                ctx.R1 = ctx.R1 - 1u;
                Bus.Write32(ctx.R0 + 0x50u, ctx.R1);
                ctx.R1 = 0u;
                // The table byte is read again through the pointer saved at [SP+4], sign-extended
                // and stored at +0x54. Offsets +0x58 and +0x5C are cleared.
                ctx.R1 = (uint)(sbyte)Bus.Read8(ctx.R2 + ctx.R1);
                Bus.Write32(ctx.R0 + 0x54u, ctx.R1);
                ctx.R1 = 0u;
                Bus.Write32(ctx.R0 + 0x58u, ctx.R1);
                Bus.Write32(ctx.R0 + 0x5Cu, ctx.R1);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020413C2u, true);
                goto L7;
L6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020413A0u, 5, true) + CPUTiming.FetchCycles(0x020413C0u, 1, true);
                // A slot whose entry is -1 only gets 1 written at record +0x40, using the same R6
                // + R4 * 0x60 base.
                ctx.R1 = ctx.R4 << 1;
                ctx.R0 = 0x30u;
                uint __mul_24 = ctx.R1 * ctx.R0;
                ctx.R0 = __mul_24;
                ctx.R1 = ctx.R6 + ctx.R0;
                ctx.R0 = 0x1u;
                Bus.Write32(ctx.R1 + 0x40u, ctx.R0);
L7:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020413C0u, 3, true);
                // Loops while R4 < 4 as a signed compare (N != V), so slots 0 through 3 are each
                // handled once.
                ctx.R4 = ctx.R4 + 0x1u;
                uint __immu_25 = ctx.R4;
                uint __immu_26 = 0x4u;
                uint __sub_27 = __immu_25 - __immu_26;
                ctx.N = (int)__sub_27 < 0; ctx.V = (int)((__immu_25 ^ __immu_26) & (__immu_25 ^ __sub_27)) < 0;
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0204136Au, true);
                    goto L3;
                }
L8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020413C0u, 2, true);
                uint __immu_28 = ctx.R5;
                ctx.Z = __immu_28 == 0u;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020413E0u, true);
                    goto L9;
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020413C0u, 10, true);
                    // Nonzero R5 sets the words at offsets 0x340 (0xD << 6), 0x370 and 0x3A0 from
                    // R6.
                    ctx.R1 = 0xDu;
                    ctx.R1 = ctx.R1 << 6;
                    ctx.R2 = 0x1u;
                    ctx.R0 = ctx.R1;
                    Bus.Write32(ctx.R6 + ctx.R1, ctx.R2);
                    ctx.R0 = ctx.R0 + 0x30u;
                    Bus.Write32(ctx.R6 + ctx.R0, ctx.R2);
                    ctx.R1 = ctx.R1 + 0x60u;
                    Bus.Write32(ctx.R6 + ctx.R1, ctx.R2);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02041404u, true);
                    goto L10;
                }
L9:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020413E0u, 16, true) + CPUTiming.FetchCycles(0x02041400u, 2, true);
                // Zero R5 sets the words at offsets 0x280 (0xA << 6), 0x2B0 and 0x2E0, and this
                // path also lowers one more word.
                ctx.R1 = 0xAu;
                ctx.R1 = ctx.R1 << 6;
                ctx.R2 = 0x1u;
                ctx.R0 = ctx.R1;
                Bus.Write32(ctx.R6 + ctx.R1, ctx.R2);
                ctx.R0 = ctx.R0 + 0x30u;
                Bus.Write32(ctx.R6 + ctx.R0, ctx.R2);
                ctx.R0 = ctx.R1;
                ctx.R0 = ctx.R0 + 0x60u;
                Bus.Write32(ctx.R6 + ctx.R0, ctx.R2);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020414F0u);
                // The word at offset 0x22C (0x280 - 0x54) in the block pointed to by 0x0219E1EC is
                // decreased by 6.
                ctx.R0 = 0x0219E1ECu;
                ctx.R2 = Loads.Word
                (ctx.R0);
                ctx.R0 = ctx.R1;
                ctx.R0 = ctx.R0 - 0x54u;
                ctx.R0 = Loads.Word
                (ctx.R2 + ctx.R0);
                ctx.R1 = ctx.R1 - 0x54u;
                ctx.R0 = ctx.R0 - 0x6u;
                Bus.Write32(ctx.R2 + ctx.R1, ctx.R0);
L10:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02041400u, 8, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020414F0u);
                ctx.R0 = 0x0219E1ECu;
                ctx.R1 = Loads.Word
                    (ctx.R0);
                ctx.R0 = 0x21u;
                ctx.R0 = ctx.R0 << 4;
                uint __immu_29 = ctx.R1;
                uint __immu_30 = ctx.R0;
                uint __add_31 = __immu_29 + __immu_30;
                ctx.C = __add_31 < __immu_29; ctx.V = (int)((__immu_29 ^ __add_31) & (__immu_30 ^ __add_31)) < 0;
                ctx.R0 = __add_31;
                uint __set_79 = 0x1u;
                ctx.N = (int)__set_79 < 0; ctx.Z = __set_79 == 0u;
                ctx.R1 = __set_79;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206A638u, true);
                ctx.R14 = 0x02041415u;
                Recomp.PushActiveCall(0x02041414u);
                Funcs.FUN_0206A638(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02041414u)) return;
L11:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02041400u, 6, true) + CPUTiming.FetchCycles(0x02041420u, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020414FCu);
                // Sets bit 1 (0x2) of the byte at 0x021324D4 by read-modify-write, leaving its
                // other bits as they were, then calls FUN_0205C7B4 with R0 = 0.
                ctx.R1 = 0x021324D0u;
                ctx.R0 = 0x2u;
                ctx.R2 = Bus.Read8(ctx.R1 + 0x04u);
                ctx.R0 = ctx.R0 | ctx.R2;
                Bus.Write8(ctx.R1 + 0x04u, (byte)ctx.R0);
                uint __set_80 = 0u;
                ctx.N = (int)__set_80 < 0; ctx.Z = __set_80 == 0u;
                ctx.R0 = __set_80;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205C7B4u, true);
                ctx.R14 = 0x02041425u;
                Recomp.PushActiveCall(0x02041424u);
                Funcs.FUN_0205C7B4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02041424u)) return;
L12:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02041420u, 3, true);
                // The value later stored at 0x021A4868 is 0x63 when R5 is nonzero and 0x30 when it
                // is zero.
                ctx.R1 = 0x63u;
                uint __immu_32 = ctx.R5;
                uint __immu_33 = 0x0u;
                uint __sub_34 = __immu_32 - __immu_33;
                ctx.Z = __sub_34 == 0u;
                ctx.C = __immu_32 >= __immu_33; ctx.V = (int)((__immu_32 ^ __immu_33) & (__immu_32 ^ __sub_34)) < 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0204142Cu, true);
                    goto L13;
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02041420u, 1, true);
                    ctx.R1 = 0x30u;
                }
L13:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02041420u, 10, true) + CPUTiming.FetchCycles(0x02041440u, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02041500u);
                // Seeds state before polling: 0x021A4838 gets 0xFFFFFFFF, and 0x021A4820 (kept in
                // R4) and 0x021A4870 get 0. R0 = 0x021A4870 and R1 = 0 are what FUN_020249A8
                // receives.
                ctx.R0 = 0x021A4868u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02041504u);
                ctx.R4 = 0x021A4820u;
                Bus.Write32(ctx.R0, ctx.R1);
                ctx.R0 = 0u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02041508u);
                ctx.R1 = 0x021A4838u;
                ctx.R0 = ~ctx.R0;
                Bus.Write32(ctx.R1, ctx.R0);
                uint __set_81 = 0u;
                ctx.N = (int)__set_81 < 0; ctx.Z = __set_81 == 0u;
                ctx.R1 = __set_81;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204150Cu);
                ctx.R0 = 0x021A4870u;
                Bus.Write32(ctx.R4, ctx.R1);
                Bus.Write32(ctx.R0, ctx.R1);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020249A8u, true);
                ctx.R14 = 0x02041447u;
                Recomp.PushActiveCall(0x02041446u);
                Funcs.FUN_020249A8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02041446u)) return;
L14:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02041440u, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02041510u);
                // R7 holds the address of the polled halfword. Control jumps straight to the bit-1
                // test at L18, so the wait can end before FUN_02085FFC is ever called.
                ctx.R7 = 0x0212919Au;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02041498u, true);
                goto L18;
L15:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02041440u, 2, true);
                Recomp.NoteBlock(ctx, 0x0204144Au);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x0204144Au);
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02085FFCu, true);
                ctx.R14 = 0x0204144Fu;
                Recomp.PushActiveCall(0x0204144Eu);
                Funcs.FUN_02085FFC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204144Eu)) return;
L16:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02041440u, 9, true) + CPUTiming.FetchCycles(0x02041460u, 7, true);
                // The word at 0x021A4820 is read again on every pass; that value plus 1 goes to
                // offset 0x230 (0x23 << 4) of the block at 0x0219E1EC, and the word at 0x0219E254
                // is cleared.
                ctx.R0 = Loads.Word(ctx.R4);
                uint __immu_35 = ctx.R0;
                uint __immu_36 = 0x1u;
                uint __add_37 = __immu_35 + __immu_36;
                ctx.V = (int)((__immu_35 ^ __add_37) & (__immu_36 ^ __add_37)) < 0;
                ctx.R2 = __add_37;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020414F0u);
                ctx.R0 = 0x0219E1ECu;
                ctx.R1 = Loads.Word
                    (ctx.R0);
                ctx.R0 = 0x23u;
                ctx.R0 = ctx.R0 << 4;
                Bus.Write32(ctx.R1 + ctx.R0, ctx.R2);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02041514u);
                ctx.R0 = 0x0219E240u;
                ctx.R1 = 0u;
                Bus.Write32(ctx.R0 + 0x14u, ctx.R1);
                // If bit 0 of the polled halfword is clear, control goes to L17 and calls
                // FUN_020249A8. If it is set and R5 is zero, the loop is left at L19.
                ctx.R0 = Loads.Halfword(ctx.R7);
                ctx.R1 = 0x1u;
                ctx.R1 = ctx.R1 & ctx.R0;
                ctx.R1 = ctx.R1 << 16;
                uint __set_83 = ctx.R1 >> 16;
                ctx.N = (int)__set_83 < 0; ctx.Z = __set_83 == 0u; ctx.C = (ctx.R1 & 0x8000u) != 0;
                ctx.R1 = __set_83;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02041494u, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02041460u, 2, true);
                    uint __immu_38 = ctx.R5;
                    ctx.Z = __immu_38 == 0u;
                    if (ctx.Z) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020414A4u, true);
                        goto L19;
                    }
                    Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02041460u, 7, true) + CPUTiming.FetchCycles(0x02041480u, 2, true);
                    ctx.R6 = Loads.Word
                        (ctx.R4);
                    ctx.R1 = 0x1Fu;
                    // The counter x at 0x021A4820 is reduced to x % 2 with the sign of x: rotating
                    // (x << 31) - sign right by 31 and adding the sign back gives 1 for 5, 0 for 4
                    // and -1 for -1. Only an exact 1 keeps the loop going.
                    ctx.R3 = ctx.R6 >> 31;
                    ctx.R2 = ctx.R6 << 31;
                    uint __set_84 = ctx.R2;
                    uint __immu_39 = ctx.R3;
                    uint __sub_40 = __set_84 - __immu_39;
                    ctx.C = __set_84 >= __immu_39;
                    ctx.R2 = __sub_40;
                    ctx.R2 = Shifter.ROR(ctx.R2, ctx.R1 & 0xFFu);
                    ctx.R1 = ctx.R3 + ctx.R2;
                    uint __immu_41 = ctx.R1;
                    uint __immu_42 = 0x1u;
                    uint __sub_43 = __immu_41 - __immu_42;
                    ctx.Z = __sub_43 == 0u;
                    if (!ctx.Z) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020414A4u, true);
                        goto L19;
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02041480u, 8, true);
                    // For an odd x, (x + sign) >> 1, shifted arithmetically, is x / 2 rounded
                    // toward zero. The signed byte at 0x0219F804 + x/2 must be -1 to keep waiting;
                    // x = 3 checks 0x0219F805. Any other value leaves at L19.
                    ctx.R3 = ctx.R6 + ctx.R3;
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020414F4u);
                    ctx.R1 = 0x0219F804u;
                    ctx.R2 = (uint)((int)ctx.R3 >> 1);
                    ctx.R2 = (uint)(sbyte)Bus.Read8(ctx.R1 + ctx.R2);
                    ctx.R1 = 0u;
                    ctx.R1 = ~ctx.R1;
                    uint __immu_44 = ctx.R2;
                    uint __immu_45 = ctx.R1;
                    uint __sub_46 = __immu_44 - __immu_45;
                    ctx.N = (int)__sub_46 < 0; ctx.Z = __sub_46 == 0u; ctx.C = __immu_44 >= __immu_45; ctx.V = (int)((__immu_44 ^ __immu_45) & (__immu_44 ^ __sub_46)) < 0;
                    if (!ctx.Z) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020414A4u, true);
                        goto L19;
                    }
                }
L17:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02041480u, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020249A8u, true);
                ctx.R14 = 0x02041499u;
                Recomp.PushActiveCall(0x02041498u);
                Funcs.FUN_020249A8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02041498u)) return;
L18:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02041480u, 4, true) + CPUTiming.FetchCycles(0x020414A0u, 2, true);
                // Bit 1 of the halfword ends the wait. R0 keeps the halfword read here, and L20
                // tests the same value without reading it again.
                ctx.R0 = Loads.Halfword(ctx.R7);
                ctx.R1 = 0x2u;
                ctx.R1 = ctx.R1 & ctx.R0;
                ctx.R1 = ctx.R1 << 16;
                uint __set_85 = ctx.R1 >> 16;
                ctx.N = (int)__set_85 < 0; ctx.Z = __set_85 == 0u; ctx.C = (ctx.R1 & 0x8000u) != 0;
                ctx.R1 = __set_85;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0204144Au, true);
                    goto L15;
                }
L19:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020414A0u, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02041504u);
                ctx.R1 = 0x021A4820u;
                uint __immu_47 = ctx.R5;
                uint __immu_48 = 0x0u;
                uint __sub_49 = __immu_47 - __immu_48;
                ctx.Z = __sub_49 == 0u;
                ctx.V = (int)((__immu_47 ^ __immu_48) & (__immu_47 ^ __sub_49)) < 0;
                ctx.R4 = Loads.Word
                    (ctx.R1);
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020414D0u, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020414A0u, 9, true);
                    // With R5 nonzero, the entry at index R4/2 (rounded toward zero) is read. R5
                    // is set to -1 here for later use as the result; the caller's R5 comes back
                    // from the stack at exit.
                    ctx.R1 = ctx.R4 >> 31;
                    ctx.R1 = ctx.R4 + ctx.R1;
                    ctx.R2 = (uint)((int)ctx.R1 >> 1);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020414F4u);
                    ctx.R1 = 0x0219F804u;
                    ctx.R5 = 0u;
                    ctx.R1 = (uint)(sbyte)Bus.Read8(ctx.R1 + ctx.R2);
                    ctx.R5 = ~ctx.R5;
                    uint __immu_50 = ctx.R1;
                    uint __immu_51 = ctx.R5;
                    uint __sub_52 = __immu_50 - __immu_51;
                    ctx.Z = __sub_52 == 0u;
                    ctx.V = (int)((__immu_50 ^ __immu_51) & (__immu_50 ^ __sub_52)) < 0;
                    if (!ctx.Z) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020414D0u, true);
                    } else {
                        Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020414A0u, 1, true) + CPUTiming.FetchCycles(0x020414C0u, 7, true);
                        // If that entry is -1 and R4 % 2 is exactly 1 (same sign-keeping trick as
                        // in the loop), the result becomes -1. For example, R4 = 7 reads the entry
                        // at 0x0219F807.
                        ctx.R3 = ctx.R4 >> 31;
                        ctx.R2 = ctx.R4 << 31;
                        uint __set_87 = ctx.R2;
                        uint __immu_53 = ctx.R3;
                        uint __sub_54 = __set_87 - __immu_53;
                        ctx.C = __set_87 >= __immu_53;
                        ctx.R2 = __sub_54;
                        ctx.R1 = 0x1Fu;
                        ctx.R2 = Shifter.ROR(ctx.R2, ctx.R1 & 0xFFu);
                        ctx.R1 = ctx.R3 + ctx.R2;
                        uint __immu_55 = ctx.R1;
                        uint __immu_56 = 0x1u;
                        uint __sub_57 = __immu_55 - __immu_56;
                        ctx.Z = __sub_57 == 0u;
                        ctx.V = (int)((__immu_55 ^ __immu_56) & (__immu_55 ^ __sub_57)) < 0;
                        if (!ctx.Z) {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020414D0u, true);
                        } else {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020414C0u, 1, true);
                            uint __immu_58 = ctx.R5;
                            uint __immu_59 = 0x0u;
                            uint __add_60 = __immu_58 + __immu_59;
                            ctx.V = (int)((__immu_58 ^ __add_60) & (__immu_59 ^ __add_60)) < 0;
                            ctx.R4 = __add_60;
                        }
                    }
                }
L20:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020414C0u, 5, true);
                // If bit 1 of the last polled halfword is set, R4 = 2 - 3 = 0xFFFFFFFF. Leaving
                // the loop at L18 always has that bit set, so that exit returns -1.
                ctx.R1 = 0x2u;
                ctx.R0 = ctx.R0 & ctx.R1;
                ctx.R0 = ctx.R0 << 16;
                uint __set_88 = ctx.R0 >> 16;
                ctx.N = (int)__set_88 < 0; ctx.Z = __set_88 == 0u; ctx.C = (ctx.R0 & 0x8000u) != 0;
                ctx.R0 = __set_88;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020414DCu, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020414C0u, 1, true);
                    uint __immu_61 = ctx.R1;
                    uint __immu_62 = 0x3u;
                    uint __sub_63 = __immu_61 - __immu_62;
                    ctx.N = (int)__sub_63 < 0; ctx.Z = __sub_63 == 0u; ctx.C = __immu_61 >= __immu_62; ctx.V = (int)((__immu_61 ^ __immu_62) & (__immu_61 ^ __sub_63)) < 0;
                    ctx.R4 = __sub_63;
                }
L21:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020414C0u, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020789B8u, true);
                ctx.R14 = 0x020414E1u;
                Recomp.PushActiveCall(0x020414E0u);
                Funcs.FUN_020789B8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020414E0u)) return;
L22:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020414E0u, 4, true);
                // The caller's R1 is reloaded from [SP] as the second argument, with R0 = 1.
                ctx.R1 = Loads.Word(ctx.R13);
                uint __set_89 = 0x1u;
                ctx.N = (int)__set_89 < 0; ctx.Z = __set_89 == 0u;
                ctx.R0 = __set_89;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203E43Cu, true);
                ctx.R14 = 0x020414E9u;
                Recomp.PushActiveCall(0x020414E8u);
                Funcs.FUN_0203E43C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020414E8u)) return;
L23:
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020414E0u, 3, true);
                uint __immu_64 = ctx.R4;
                uint __immu_65 = 0x0u;
                uint __add_66 = __immu_64 + __immu_65;
                ctx.N = (int)__add_66 < 0; ctx.Z = __add_66 == 0u; ctx.C = __add_66 < __immu_64; ctx.V = (int)((__immu_64 ^ __add_66) & (__immu_65 ^ __add_66)) < 0;
                ctx.R0 = __add_66;
                ctx.R13 = ctx.R13 + 0x4Cu;
                uint __addr_95 = ctx.R13;
                uint __addr_96 = __addr_95;
                ctx.R4 = Bus.Read32(__addr_96);
                ctx.R5 = Bus.Read32(__addr_96 + 4u);
                ctx.R6 = Bus.Read32(__addr_96 + 8u);
                ctx.R7 = Bus.Read32(__addr_96 + 12u);
                // The popped LR is the branch target. Its bit 0 decides Thumb or ARM state, both
                // for the jump cost and for the final CPSR update.
                uint __pop_target_94 = Bus.Read32(__addr_96 + 16u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr_96, 5, false);
                ctx.R13 = __addr_95 + 20u;
                Scheduler.Cycles += CPUTiming.JumpCycles(__pop_target_94, (__pop_target_94 & 1u) != 0);
                // A popped address other than the entry return address is dispatched. Known labels
                // in this function are jumped to, and any other address from 0x02041342 up to
                // 0x02041517 raises JumpError. Anything else goes through IndirectJump, then
                // TailJump with LR and the return address.
                if ((__pop_target_94 & ~1u) != __returnAddr) {
                    uint __pop_source_93 = ctx.R14;
                    switch (__pop_target_94 & ~1u) {
                    case 0x0204134E: goto L0;
                    case 0x02041350: goto L1;
                    case 0x0204136A: goto L3;
                    case 0x020413B6: goto L6;
                    case 0x020413C2: goto L7;
                    case 0x020413C8: goto L8;
                    case 0x020413E0: goto L9;
                    case 0x02041404: goto L10;
                    case 0x0204142C: goto L13;
                    case 0x0204144A: goto L15;
                    case 0x02041494: goto L17;
                    case 0x02041498: goto L18;
                    case 0x020414A4: goto L19;
                    case 0x020414D0: goto L20;
                    case 0x020414DC: goto L21;
                    default:
                        if ((__pop_target_94 & ~1u) - 0x02041342u < 0x1D6u) throw Recomp.JumpError("FUN_02041340", 0x020414ECu, __pop_target_94);
                        Recomp.IndirectJump(ctx, __pop_target_94);
                        Recomp.TailJump(ctx, __pop_source_93, __returnAddr);
                        break;
                    }
                }
                // Only CPSR bit 5, the Thumb flag, changes: it takes bit 0 of the popped address,
                // and the other bits are kept.
                ctx.WriteCPSR((ctx.CPSR & ~32u) | ((__pop_target_94 & 1u) << 5), 0xFF);
            }
        }
    }
}
