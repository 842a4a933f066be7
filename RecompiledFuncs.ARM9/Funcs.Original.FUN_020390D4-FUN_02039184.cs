/*
 * Four routines run over the emulated registers in ctx, emulated Memory and the Scheduler cycle
 * counter, and all are built the same way. Each saves R4 and the return address, reserves 16 bytes
 * of stack, keeps the incoming R0 in R4 and calls FUN_020A532C, then chains further calls whose
 * results feed the next; the last call on each path, when made, is FUN_020A4490 with the saved
 * argument in R0. Every call is wrapped in PushActiveCall/PopActiveCall and followed by a label,
 * so a pending resume can re-enter the method right after that call. FUN_02039104 returns 0 or 1
 * depending on a table lookup, while the other three set R0 to 1 before returning. Each epilogue
 * pops the return address and either returns normally, continues at a label, throws for an address
 * inside the method, or hands off through IndirectJump and TailJump.
 */
using LibRecomp.ARM9;
using System;
using System.Buffers.Binary;
using LibRecomp;
using NTRModern.ARM9;
using System.Runtime.CompilerServices;
namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// Takes an argument in R0 and passes it to FUN_020A532C, then calls FUN_02032D04 with
            /// R0 pointing at the 16-byte local area and R1 = 0. That result indexes a signed-byte
            /// table at 0x0219F804, and the byte goes as R1 to FUN_020A4490 with the original
            /// argument in R0. Returns 1 in R0.
            /// </summary>
            public static void FUN_020390D4(LibRecomp.RecompContext ctx) {
                LibRecomp.ARM9.Recomp.NoteEntry(0x020390D4);
                // Captured before any call overwrites R14; the epilogue compares the popped return
                // address, Thumb bit cleared, against it to tell a normal return from a redirected
                // one.
                uint breakTo = ctx.R14 & ~1u;
                // Resume keys are the return addresses of the three calls below with bit 0
                // cleared; a match skips the prologue and the entry cycle charge and continues
                // right after that call, using whatever R13 and the stack hold at that point.
                if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020390DE)) goto L0;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020390F0)) goto L1;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020390FA)) goto L2;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020390C0, 5, true);
                Recomp.NoteBlock(ctx, 0x020390D4);
                // Pending scheduler events are serviced once at entry, and only when the
                // accumulated cycle count has reached the next event time.
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020390D4);
    // push {r4, lr}
    uint SP_Push = ctx.R13;
    // Descending push: R4 goes to the lower word and R14 to the one above, so the pop at the same
    // address later restores them in that order.
    uint P4_Push = SP_Push - 8;
    Memory.Write32(P4_Push, ctx.R4);
    Memory.Write32(P4_Push + 4, ctx.R14);
    // The two stores are sequential, so the charge is reduced by the saving the timing model
    // reports for them.
    Scheduler.Cycles -= CPUTiming.SequentialSaving(P4_Push, 2, true);
    ctx.R13 = SP_Push - 8;
    // sub sp, 16
    ctx.R13 = ctx.R13 - 16;
    // add r4, r0, #0
    uint RD4 = ctx.R0;
    // Adding zero keeps the value, so C and V always come out false: Res < Op1 cannot hold and
    // (RD4 ^ Res) is 0. Only N and Z reflect the argument; for example 0x80000000 gives N true and
    // Z false.
    uint Op1_L2A32D8 = RD4;
    uint Op2_L2A32D9 = 0x00000000u;
    uint Res_L2A32DA = Op1_L2A32D8 + Op2_L2A32D9;
    ctx.N = unchecked((int)Res_L2A32DA < 0);
    ctx.Z = Res_L2A32DA == 0x00000000u;
    ctx.C = Res_L2A32DA < Op1_L2A32D8;
    ctx.V = unchecked((int)((~(RD4 ^ Op2_L2A32D9) & (RD4 ^ Res_L2A32DA)))) < 0;
    ctx.R4 = Res_L2A32DA;
    // R14 gets the return address with bit 0 set, marking a Thumb return; the resume key used
    // below is the same address with that bit cleared.
    Scheduler.Cycles += CPUTiming.JumpCycles(0x020A532C, true); ctx.R14 = 0x020390DF;
    Recomp.PushActiveCall(0x020390DE);
    RecompiledFuncs.ARM9.Funcs.FUN_020A532C(ctx);
    Recomp.PopActiveCall();
    // If the callee started an unwind, execution continues here only when the unwind targets this
    // call site; otherwise the method returns at once and the unwind passes on to its own caller.
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020390DE))
        return;
L0:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x020390C0, 1, true) + CPUTiming.FetchCycles(0x020390E0, 8, true);
    // R1 = R13 and then R0 = R1 + 0 leave R0 pointing at the local area, filled as [sp+0]=R0,
    // [sp+4]=R4, [sp+8]=R0, [sp+12]=R4: two copies of the FUN_020A532C result paired with the
    // argument.
    ctx.R1 = ctx.R13;
    Memory.Write32(ctx.R13 + 8, ctx.R0);
    Memory.Write32(ctx.R13 + 0, ctx.R0);
    uint Op1_L2A33275 = ctx.R1;
    uint Op2_L2A33276 = 0x00000000u;
    uint Res_L2A33277 = Op1_L2A33275 + Op2_L2A33276;
    ctx.C = Res_L2A33277 < Op1_L2A33275;
    ctx.V = unchecked((int)((~(ctx.R1 ^ Op2_L2A33276) & (ctx.R1 ^ Res_L2A33277)))) < 0;
    ctx.R0 = Res_L2A33277;
    // Moves 0 into R1, so N ends false and Z true; C and V keep the values set by the add above.
    uint Op2_L2A33278 = 0x00000000u;
    ctx.N = unchecked((int)Op2_L2A33278 < 0);
    ctx.Z = Op2_L2A33278 == 0x00000000u;
    ctx.R1 = Op2_L2A33278;
    Memory.Write32(ctx.R13 + 12, ctx.R4);
    Memory.Write32(ctx.R13 + 4, ctx.R4);
    Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04, true); ctx.R14 = 0x020390F1;
    Recomp.PushActiveCall(0x020390F0);
    RecompiledFuncs.ARM9.Funcs.FUN_02032D04(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020390F0))
        return;
L1:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x020390E0, 5, true);
    // Charges a word read at 0x02039100 for loading the table base, then sets the constant
    // directly.
    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02039100);
    ctx.R1 = 0x0219F804u;
    // R0 here is what FUN_02032D04 left in R0. The byte at base + R0 is sign-extended, so
    // 0x80..0xFF become 0xFFFFFF80..0xFFFFFFFF; for example R0 = 3 reads 0x0219F807.
    ctx.R1 = unchecked((uint)(sbyte)Memory.Read8(ctx.R1 + ctx.R0));
    // Reloads the argument saved at [sp+4], since R0 was used up as the table index.
    ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 0x00000004u);
    Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4490, true); ctx.R14 = 0x020390FB;
    Recomp.PushActiveCall(0x020390FA);
    RecompiledFuncs.ARM9.Funcs.FUN_020A4490(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020390FA))
        return;
L2:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x020390E0, 3, true) + 1;
    // mov r0, #1
    ctx.R0 = 0x00000001u;
    ctx.N = unchecked((int)ctx.R0 < 0);
    ctx.Z = ctx.R0 == 0x00000000u;
    // add sp, + 16
    ctx.R13 = ctx.R13 + 16;
    // The frame is released in reverse order: first the 16-byte local area, then the two words
    // pushed on entry.
    uint Addr_L2A3439 = ctx.R13;
    // pop {r4, pc}
    uint P4_L2A3439 = Addr_L2A3439;
    ctx.R4 = Memory.Read32(P4_L2A3439);
    uint Pc_L2A3439 = Memory.Read32(P4_L2A3439 + 4);
    // Both words are read sequentially, so the same kind of saving is deducted as for the push.
    Scheduler.Cycles -= CPUTiming.SequentialSaving(P4_L2A3439, 2, false);
    ctx.R13 = Addr_L2A3439 + 8;
    Scheduler.Cycles += CPUTiming.JumpCycles(Pc_L2A3439, (Pc_L2A3439 & 1u) != 0);
    // A popped address equal to the captured return address is the ordinary return and falls
    // through to the CPSR update.
    if ((Pc_L2A3439 & ~1u) != breakTo) {
        // The unsigned subtraction lets one compare cover a range. It holds for destinations
        // 0x020390D6 through 0x02039103 (0x020390D6 + 46 = 0x02039104, excluded), which lie inside
        // this method and have no label, so JumpError is thrown. An address below 0x020390D6 wraps
        // to a large value and fails the test.
        if ((Pc_L2A3439 & ~1u) - 0x020390D6u < 46u)
            throw LibRecomp.ARM9.Recomp.JumpError("FUN_020390D4", 0x020390FE, Pc_L2A3439);
        // R14 is kept before IndirectJump runs the target, so TailJump receives the link value
        // from before that jump along with breakTo.
        uint t = ctx.R14;
        LibRecomp.ARM9.Recomp.IndirectJump(ctx, Pc_L2A3439);
        LibRecomp.ARM9.Recomp.TailJump(ctx, t, breakTo);
    }
    // Bit 5 of CPSR is the Thumb T bit. It is cleared, then set again from bit 0 of the return
    // address.
    ctx.WriteCPSR(( ctx.CPSR & 0xFFFFFFDF) | ((Pc_L2A3439 & 0x1u) << 5), 0xFF);
            }

            /// <summary>
            /// Keeps the argument across FUN_020A532C, then clears R4 and chains FUN_02032D04 (R0 =
            /// local area, R1 = 0) into FUN_0205D684, whose result indexes a signed-byte table at
            /// 0x0219F7F4. A byte of -1 skips the rest and returns 0. Any other byte selects a
            /// 0x70-byte record that supplies R1, and FUN_020A4490 is called with the argument
            /// before the method returns 1.
            /// </summary>
            public static void FUN_02039104(LibRecomp.RecompContext ctx) {
                LibRecomp.ARM9.Recomp.NoteEntry(0x02039104);
                uint breakTo = ctx.R14 & ~1u;
                // There are six resume points: the return sites of the four calls, plus 0x02039146
                // and 0x0203914E, which are the L3 and L5 branch targets.
                if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0203910E)) goto L0;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02039122)) goto L1;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02039126)) goto L2;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02039146)) goto L3;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0203914C)) goto L4;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0203914E)) goto L5;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02039100, 5, true);
                Recomp.NoteBlock(ctx, 0x02039104);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02039104);
    // push {r4, lr}
    uint SP_Push = ctx.R13;
    uint P4_Push = SP_Push - 8;
    Memory.Write32(P4_Push, ctx.R4);
    Memory.Write32(P4_Push + 4, ctx.R14);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(P4_Push, 2, true);
    ctx.R13 = SP_Push - 8;
    // sub sp, 16
    ctx.R13 = ctx.R13 - 16;
    // add r4, r0, #0
    uint RD4 = ctx.R0;
    uint Op1_L2A352F = RD4;
    uint Op2_L2A3530 = 0x00000000u;
    uint Res_L2A3531 = Op1_L2A352F + Op2_L2A3530;
    ctx.N = unchecked((int)Res_L2A3531 < 0);
    ctx.Z = Res_L2A3531 == 0x00000000u;
    ctx.C = Res_L2A3531 < Op1_L2A352F;
    ctx.V = unchecked((int)((~(RD4 ^ Op2_L2A3530) & (RD4 ^ Res_L2A3531)))) < 0;
    ctx.R4 = Res_L2A3531;
    Scheduler.Cycles += CPUTiming.JumpCycles(0x020A532C, true); ctx.R14 = 0x0203910F;
    Recomp.PushActiveCall(0x0203910E);
    RecompiledFuncs.ARM9.Funcs.FUN_020A532C(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203910E))
        return;
L0:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02039100, 9, true) + CPUTiming.FetchCycles(0x02039120, 1, true);
    ctx.R1 = ctx.R13;
    Memory.Write32(ctx.R13 + 8, ctx.R0);
    Memory.Write32(ctx.R13 + 0, ctx.R0);
    uint Op1_L2A3575 = ctx.R1;
    uint Op2_L2A3576 = 0x00000000u;
    uint Res_L2A3577 = Op1_L2A3575 + Op2_L2A3576;
    ctx.C = Res_L2A3577 < Op1_L2A3575;
    ctx.V = unchecked((int)((~(ctx.R1 ^ Op2_L2A3576) & (ctx.R1 ^ Res_L2A3577)))) < 0;
    ctx.R0 = Res_L2A3577;
    // R1 is cleared here with no flag update; the flags are set by the mov r4 below.
    ctx.R1 = 0x00000000u;
    Memory.Write32(ctx.R13 + 12, ctx.R4);
    Memory.Write32(ctx.R13 + 4, ctx.R4);
    // mov r4, #0
    uint Op2_L2A3578 = 0x00000000u;
    ctx.N = unchecked((int)Op2_L2A3578 < 0);
    ctx.Z = Op2_L2A3578 == 0x00000000u;
    ctx.R4 = Op2_L2A3578;
    Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04, true); ctx.R14 = 0x02039123;
    Recomp.PushActiveCall(0x02039122);
    RecompiledFuncs.ARM9.Funcs.FUN_02032D04(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02039122))
        return;
L1:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02039120, 2, true);
    // FUN_0205D684 receives the R0 that FUN_02032D04 returned, unchanged.
    Scheduler.Cycles += CPUTiming.JumpCycles(0x0205D684, true); ctx.R14 = 0x02039127;
    Recomp.PushActiveCall(0x02039126);
    RecompiledFuncs.ARM9.Funcs.FUN_0205D684(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02039126))
        return;
L2:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02039120, 5, true);
    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02039154);
    ctx.R1 = 0x0219F7F4u;
    ctx.R1 = unchecked((uint)(sbyte)Memory.Read8(ctx.R1 + ctx.R0));
    // If R4 still holds the 0 set before the calls, R0 becomes 0xFFFFFFFF, so the compare tests
    // whether the table byte was 0xFF, which is -1 after sign extension.
    ctx.R0 = ctx.R4 - 1u;
    // cmp r1, r0
    uint Res_Cmp = ctx.R1 - ctx.R0;
    ctx.Z = Res_Cmp == 0x00000000u;
    // An entry of -1 jumps to L5 with R4 = 0, so the method returns 0 without calling
    // FUN_020A4490.
    if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0203914E, true); goto L5; }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02039120, 8, true) + CPUTiming.FetchCycles(0x02039140, 2, true);
    ctx.R0 = 0x00000070u;
    uint Op1_L2A36A7 = ctx.R1;
    uint Op2_L2A36A8 = 0x00000000u;
    uint Res_L2A36A9 = Op1_L2A36A7 + Op2_L2A36A8;
    ctx.C = Res_L2A36A9 < Op1_L2A36A7;
    ctx.V = unchecked((int)((~(ctx.R1 ^ Op2_L2A36A8) & (ctx.R1 ^ Res_L2A36A9)))) < 0;
    ctx.R2 = Res_L2A36A9;
    uint Rm_L2A36AA = ctx.R2;
    // Index times 0x70 gives the record offset. For example, byte 2 gives R2 = 0xE0, so the
    // halfword comes from 0x021A0CC4 and the byte from 0x021A0CBA. The multiply is unchecked, so
    // -2 gives 0xFFFFFF20, an offset of -0xE0.
    ctx.R2 = unchecked(ctx.R0 * Rm_L2A36AA);
    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02039158);
    ctx.R0 = 0x021A0BE4u;
    ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + ctx.R2);
    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203915C);
    ctx.R0 = 0x021A0BDAu;
    ctx.R2 = Memory.Read8(ctx.R0 + ctx.R2);
    ctx.R0 = 0x00000001u;
    // tst r0, r2
    uint Res_Tst = ctx.R0 & ctx.R2;
    ctx.N = unchecked((int)Res_Tst < 0);
    ctx.Z = Res_Tst == 0x00000000u;
    // If bit 0 of the record byte is clear, control goes to L3 and R1 keeps the halfword; if the
    // bit is set, R1 is replaced by R4, which is 0 here.
    if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02039146, true); goto L3; }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02039140, 1, true);
    // add r1, r4, #0
    uint RD0 = ctx.R4;
    uint Op1_L2A36C2 = RD0;
    uint Op2_L2A36C3 = 0x00000000u;
    uint Res_L2A36C4 = Op1_L2A36C2 + Op2_L2A36C3;
    ctx.N = unchecked((int)Res_L2A36C4 < 0);
    ctx.Z = Res_L2A36C4 == 0x00000000u;
    ctx.C = Res_L2A36C4 < Op1_L2A36C2;
    ctx.V = unchecked((int)((~(RD0 ^ Op2_L2A36C3) & (RD0 ^ Res_L2A36C4)))) < 0;
    ctx.R1 = Res_L2A36C4;
L3:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02039140, 3, true);
    // R0 is the argument saved at [sp+4]; R1 is either the record halfword or 0, depending on the
    // flag bit.
    ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 0x00000004u);
    Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4490, true); ctx.R14 = 0x0203914D;
    Recomp.PushActiveCall(0x0203914C);
    RecompiledFuncs.ARM9.Funcs.FUN_020A4490(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203914C))
        return;
L4:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02039140, 1, true);
    // Records that FUN_020A4490 was called, so the method returns 1; the -1 path reaches L5 with
    // R4 still 0.
    ctx.R4 = 1;
L5:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02039140, 3, true) + 1;
    // add r0, r4, #0
    uint RD0_2 = ctx.R4;
    uint Op1_L2A371E = RD0_2;
    uint Op2_L2A371F = 0x00000000u;
    uint Res_L2A3720 = Op1_L2A371E + Op2_L2A371F;
    ctx.N = unchecked((int)Res_L2A3720 < 0);
    ctx.Z = Res_L2A3720 == 0x00000000u;
    ctx.C = Res_L2A3720 < Op1_L2A371E;
    ctx.V = unchecked((int)((~(RD0_2 ^ Op2_L2A371F) & (RD0_2 ^ Res_L2A3720)))) < 0;
    ctx.R0 = Res_L2A3720;
    // add sp, + 16
    ctx.R13 = ctx.R13 + 16;
    uint Addr_L2A3725 = ctx.R13;
    // pop {r4, pc}
    uint P4_L2A3725 = Addr_L2A3725;
    ctx.R4 = Memory.Read32(P4_L2A3725);
    uint Pc_L2A3725 = Memory.Read32(P4_L2A3725 + 4);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(P4_L2A3725, 2, false);
    ctx.R13 = Addr_L2A3725 + 8;
    Scheduler.Cycles += CPUTiming.JumpCycles(Pc_L2A3725, (Pc_L2A3725 & 1u) != 0);
    // Besides the ordinary return, a popped address equal to one of the two branch targets
    // continues at its label. Other destinations from 0x02039106 through 0x0203915F (0x02039106 +
    // 90 = 0x02039160) throw, and anything outside that range goes to IndirectJump.
    if ((Pc_L2A3725 & ~1u) != breakTo) {
        uint Dest_L2A3725 = Pc_L2A3725 & ~1u;
        if (Dest_L2A3725 == 0x02039146u) goto L3;
        if (Dest_L2A3725 == 0x0203914Eu) goto L5;
        if (Dest_L2A3725 - 0x02039106u < 90u)
            throw LibRecomp.ARM9.Recomp.JumpError("FUN_02039104", 0x02039152, Pc_L2A3725);
        uint t = ctx.R14;
        LibRecomp.ARM9.Recomp.IndirectJump(ctx, Pc_L2A3725);
        LibRecomp.ARM9.Recomp.TailJump(ctx, t, breakTo);
    }
    ctx.WriteCPSR(( ctx.CPSR & 0xFFFFFFDF) | ((Pc_L2A3725 & 0x1u) << 5), 0xFF);
            }

            /// <summary>
            /// Passes the argument to FUN_020A532C and fills the local area with result/argument
            /// pairs, then gives the FUN_020A532C result straight to FUN_02075834 in R0. That
            /// call's result becomes R1 for FUN_020A4490, with R0 taken from R4. Returns 1; no
            /// callee is given a pointer to the local area here.
            /// </summary>
            public static void FUN_02039160(LibRecomp.RecompContext ctx) {
                LibRecomp.ARM9.Recomp.NoteEntry(0x02039160);
                uint breakTo = ctx.R14 & ~1u;
                if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0203916A)) goto L0;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02039176)) goto L1;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0203917E)) goto L2;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02039160, 5, true);
                Recomp.NoteBlock(ctx, 0x02039160);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02039160);
    // push {r4, lr}
    uint SP_Push = ctx.R13;
    uint P4_Push = SP_Push - 8;
    Memory.Write32(P4_Push, ctx.R4);
    Memory.Write32(P4_Push + 4, ctx.R14);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(P4_Push, 2, true);
    ctx.R13 = SP_Push - 8;
    // sub sp, 16
    ctx.R13 = ctx.R13 - 16;
    // add r4, r0, #0
    uint RD4 = ctx.R0;
    uint Op1_L2A38FE = RD4;
    uint Op2_L2A38FF = 0x00000000u;
    uint Res_L2A3900 = Op1_L2A38FE + Op2_L2A38FF;
    ctx.N = unchecked((int)Res_L2A3900 < 0);
    ctx.Z = Res_L2A3900 == 0x00000000u;
    ctx.C = Res_L2A3900 < Op1_L2A38FE;
    ctx.V = unchecked((int)((~(RD4 ^ Op2_L2A38FF) & (RD4 ^ Res_L2A3900)))) < 0;
    ctx.R4 = Res_L2A3900;
    Scheduler.Cycles += CPUTiming.JumpCycles(0x020A532C, true); ctx.R14 = 0x0203916B;
    Recomp.PushActiveCall(0x0203916A);
    RecompiledFuncs.ARM9.Funcs.FUN_020A532C(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203916A))
        return;
L0:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02039160, 6, true);
    // Uses the same stack layout as the other methods, written from R0 and R4 directly because R0
    // is not pointed at the local area before the next call.
    Memory.Write32(ctx.R13 + 8, ctx.R0);
    Memory.Write32(ctx.R13 + 12, ctx.R4);
    Memory.Write32(ctx.R13 + 0, ctx.R0);
    Memory.Write32(ctx.R13 + 4, ctx.R4);
    Scheduler.Cycles += CPUTiming.JumpCycles(0x02075834, true); ctx.R14 = 0x02039177;
    Recomp.PushActiveCall(0x02039176);
    RecompiledFuncs.ARM9.Funcs.FUN_02075834(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02039176))
        return;
L1:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02039160, 4, true);
    // mov r1, r0
    ctx.R1 = ctx.R0;
    // R0 is taken from R4 instead of being reloaded from [sp+4].
    uint Op1_L2A3971 = ctx.R4;
    uint Op2_L2A3972 = 0x00000000u;
    uint Res_L2A3973 = Op1_L2A3971 + Op2_L2A3972;
    ctx.N = unchecked((int)Res_L2A3973 < 0);
    ctx.Z = Res_L2A3973 == 0x00000000u;
    ctx.C = Res_L2A3973 < Op1_L2A3971;
    ctx.V = unchecked((int)((~(ctx.R4 ^ Op2_L2A3972) & (ctx.R4 ^ Res_L2A3973)))) < 0;
    ctx.R0 = Res_L2A3973;
    Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4490, true); ctx.R14 = 0x0203917F;
    Recomp.PushActiveCall(0x0203917E);
    RecompiledFuncs.ARM9.Funcs.FUN_020A4490(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203917E))
        return;
L2:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02039160, 1, true) + 1 + CPUTiming.FetchCycles(0x02039180, 2, true);
    // mov r0, #1
    ctx.R0 = 0x00000001u;
    ctx.N = unchecked((int)ctx.R0 < 0);
    ctx.Z = ctx.R0 == 0x00000000u;
    // add sp, + 16
    ctx.R13 = ctx.R13 + 16;
    uint Addr_L2A3AFE = ctx.R13;
    // pop {r4, pc}
    uint P4_L2A3AFE = Addr_L2A3AFE;
    ctx.R4 = Memory.Read32(P4_L2A3AFE);
    uint Pc_L2A3AFE = Memory.Read32(P4_L2A3AFE + 4);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(P4_L2A3AFE, 2, false);
    ctx.R13 = Addr_L2A3AFE + 8;
    Scheduler.Cycles += CPUTiming.JumpCycles(Pc_L2A3AFE, (Pc_L2A3AFE & 1u) != 0);
    if ((Pc_L2A3AFE & ~1u) != breakTo) {
        // Covers 0x02039162 through 0x02039183 (0x02039162 + 34 = 0x02039184), the rest of this
        // method's address range.
        if ((Pc_L2A3AFE & ~1u) - 0x02039162u < 34u)
            throw LibRecomp.ARM9.Recomp.JumpError("FUN_02039160", 0x02039182, Pc_L2A3AFE);
        uint t = ctx.R14;
        LibRecomp.ARM9.Recomp.IndirectJump(ctx, Pc_L2A3AFE);
        LibRecomp.ARM9.Recomp.TailJump(ctx, t, breakTo);
    }
    ctx.WriteCPSR(( ctx.CPSR & 0xFFFFFFDF) | ((Pc_L2A3AFE & 0x1u) << 5), 0xFF);
            }

            /// <summary>
            /// Follows the FUN_020390D4 pattern but inserts FUN_02075840 and FUN_02075834 after
            /// FUN_02032D04, each receiving the previous result in R0. The last result goes to
            /// FUN_020A4490 as R1, with the argument reloaded from [sp+4] as R0, and the method
            /// returns 1.
            /// </summary>
            public static void FUN_02039184(LibRecomp.RecompContext ctx) {
                LibRecomp.ARM9.Recomp.NoteEntry(0x02039184);
                uint breakTo = ctx.R14 & ~1u;
                if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0203918E)) goto L0;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020391A0)) goto L1;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020391A4)) goto L2;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020391A8)) goto L3;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020391B0)) goto L4;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02039180, 5, true);
                Recomp.NoteBlock(ctx, 0x02039184);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02039184);
    // push {r4, lr}
    uint SP_Push = ctx.R13;
    uint P4_Push = SP_Push - 8;
    Memory.Write32(P4_Push, ctx.R4);
    Memory.Write32(P4_Push + 4, ctx.R14);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(P4_Push, 2, true);
    ctx.R13 = SP_Push - 8;
    // sub sp, 16
    ctx.R13 = ctx.R13 - 16;
    // add r4, r0, #0
    uint RD4 = ctx.R0;
    uint Op1_L2A3B0B = RD4;
    uint Op2_L2A3B0C = 0x00000000u;
    uint Res_L2A3B0D = Op1_L2A3B0B + Op2_L2A3B0C;
    ctx.N = unchecked((int)Res_L2A3B0D < 0);
    ctx.Z = Res_L2A3B0D == 0x00000000u;
    ctx.C = Res_L2A3B0D < Op1_L2A3B0B;
    ctx.V = unchecked((int)((~(RD4 ^ Op2_L2A3B0C) & (RD4 ^ Res_L2A3B0D)))) < 0;
    ctx.R4 = Res_L2A3B0D;
    Scheduler.Cycles += CPUTiming.JumpCycles(0x020A532C, true); ctx.R14 = 0x0203918F;
    Recomp.PushActiveCall(0x0203918E);
    RecompiledFuncs.ARM9.Funcs.FUN_020A532C(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203918E))
        return;
L0:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02039180, 9, true);
    ctx.R1 = ctx.R13;
    Memory.Write32(ctx.R13 + 8, ctx.R0);
    Memory.Write32(ctx.R13 + 0, ctx.R0);
    uint Op1_L2A3B45 = ctx.R1;
    uint Op2_L2A3B46 = 0x00000000u;
    uint Res_L2A3B47 = Op1_L2A3B45 + Op2_L2A3B46;
    ctx.C = Res_L2A3B47 < Op1_L2A3B45;
    ctx.V = unchecked((int)((~(ctx.R1 ^ Op2_L2A3B46) & (ctx.R1 ^ Res_L2A3B47)))) < 0;
    ctx.R0 = Res_L2A3B47;
    // The argument is stored at [sp+4] before the calls because it is reloaded from there for
    // FUN_020A4490.
    Memory.Write32(ctx.R13 + 4, ctx.R4);
    uint Op2_L2A3B48 = 0x00000000u;
    ctx.N = unchecked((int)Op2_L2A3B48 < 0);
    ctx.Z = Op2_L2A3B48 == 0x00000000u;
    ctx.R1 = Op2_L2A3B48;
    Memory.Write32(ctx.R13 + 12, ctx.R4);
    Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04, true); ctx.R14 = 0x020391A1;
    Recomp.PushActiveCall(0x020391A0);
    RecompiledFuncs.ARM9.Funcs.FUN_02032D04(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020391A0))
        return;
L1:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x020391A0, 2, true);
    // R0 carries FUN_02032D04's result into FUN_02075840 unchanged, and that call's result passes
    // directly to FUN_02075834 below.
    Scheduler.Cycles += CPUTiming.JumpCycles(0x02075840, true); ctx.R14 = 0x020391A5;
    Recomp.PushActiveCall(0x020391A4);
    RecompiledFuncs.ARM9.Funcs.FUN_02075840(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020391A4))
        return;
L2:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x020391A0, 2, true);
    Scheduler.Cycles += CPUTiming.JumpCycles(0x02075834, true); ctx.R14 = 0x020391A9;
    Recomp.PushActiveCall(0x020391A8);
    RecompiledFuncs.ARM9.Funcs.FUN_02075834(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020391A8))
        return;
L3:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x020391A0, 4, true);
    // Moves FUN_02075834's result into R1 through an add of zero, so C and V end false, before R0
    // is reloaded with the argument.
    uint Op1_L2A3BA3 = ctx.R0;
    uint Op2_L2A3BA4 = 0x00000000u;
    uint Res_L2A3BA5 = Op1_L2A3BA3 + Op2_L2A3BA4;
    ctx.N = unchecked((int)Res_L2A3BA5 < 0);
    ctx.Z = Res_L2A3BA5 == 0x00000000u;
    ctx.C = Res_L2A3BA5 < Op1_L2A3BA3;
    ctx.V = unchecked((int)((~(ctx.R0 ^ Op2_L2A3BA4) & (ctx.R0 ^ Res_L2A3BA5)))) < 0;
    ctx.R1 = Res_L2A3BA5;
    ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 0x00000004u);
    Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4490, true); ctx.R14 = 0x020391B1;
    Recomp.PushActiveCall(0x020391B0);
    RecompiledFuncs.ARM9.Funcs.FUN_020A4490(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020391B0))
        return;
L4:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x020391A0, 3, true) + 1;
    // mov r0, #1
    ctx.R0 = 0x00000001u;
    ctx.N = unchecked((int)ctx.R0 < 0);
    ctx.Z = ctx.R0 == 0x00000000u;
    // add sp, + 16
    ctx.R13 = ctx.R13 + 16;
    uint Addr_L2A3BA9 = ctx.R13;
    // pop {r4, pc}
    uint P4_L2A3BA9 = Addr_L2A3BA9;
    ctx.R4 = Memory.Read32(P4_L2A3BA9);
    uint Pc_L2A3BA9 = Memory.Read32(P4_L2A3BA9 + 4);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(P4_L2A3BA9, 2, false);
    ctx.R13 = Addr_L2A3BA9 + 8;
    Scheduler.Cycles += CPUTiming.JumpCycles(Pc_L2A3BA9, (Pc_L2A3BA9 & 1u) != 0);
    if ((Pc_L2A3BA9 & ~1u) != breakTo) {
        // Throws for destinations 0x02039186 through 0x020391B5 (0x02039186 + 48 = 0x020391B6).
        if ((Pc_L2A3BA9 & ~1u) - 0x02039186u < 48u)
            throw LibRecomp.ARM9.Recomp.JumpError("FUN_02039184", 0x020391B4, Pc_L2A3BA9);
        uint t = ctx.R14;
        LibRecomp.ARM9.Recomp.IndirectJump(ctx, Pc_L2A3BA9);
        LibRecomp.ARM9.Recomp.TailJump(ctx, t, breakTo);
    }
    ctx.WriteCPSR(( ctx.CPSR & 0xFFFFFFDF) | ((Pc_L2A3BA9 & 0x1u) << 5), 0xFF);
            }
        }
    }
}
