/*
 * Emulates a Thumb guest routine at 0x02064AD4 on the ARM9 context. It saves R4-R7 and LR,
 * reserves a 156-byte frame, and calls a table function of the object at 0x0219c9ac and then
 * FUN_020C2EF8. It then takes one of two long call sequences that fill stack buffers between sp+16
 * and sp+144 and hand them on, and returns 1 or 0 in R0. Scheduler.Cycles is charged for fetches,
 * literal reads and jumps throughout, and events run at block entry and at the loop head. Each
 * call is followed by an unwind check with a resume label, and the epilogue dispatches the popped
 * return target.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// All inputs and outputs go through ctx: R0 returns 1 or 0 on the normal paths, R4-R7
            /// and R13 are restored before return, and guest memory at the stack pointer holds the
            /// 176-byte frame while the method runs.
            /// </summary>
            public static void FUN_02064AD4(RecompContext ctx)
            {
                // Entry is recorded before the resume check, so it is noted both on a fresh call
                // and when the call resumes partway through.
                Recomp.NoteEntry(0x02064ad4u);
// Bit 0 of LR only marks Thumb state, so it is cleared here. The epilogue compares the popped
// target against this value to tell a plain return from a jump. For example, an LR of 0x02000001
// gives 0x02000000.
uint returnAddress = ctx.R14 & 0xfffffffe;
// When a resume is pending, the prologue is skipped and control jumps to the label named by the
// first address that TakePendingResume accepts. Most of these addresses are return points of the
// calls below, and the rest are branch targets. If none is accepted, execution falls through into
// the normal entry.
if (Recomp.HasPendingResume) {
if (Recomp.TakePendingResume(0x02064ae0u)) goto L_02064ae0;
if (Recomp.TakePendingResume(0x02064af2u)) goto L_02064af2;
if (Recomp.TakePendingResume(0x02064af8u)) goto L_02064af8;
if (Recomp.TakePendingResume(0x02064b04u)) goto L_02064b04;
if (Recomp.TakePendingResume(0x02064b0au)) goto L_02064b0a;
if (Recomp.TakePendingResume(0x02064b10u)) goto L_02064b10;
if (Recomp.TakePendingResume(0x02064b1eu)) goto L_02064b1e;
if (Recomp.TakePendingResume(0x02064b22u)) goto L_02064b22;
if (Recomp.TakePendingResume(0x02064b36u)) goto L_02064b36;
if (Recomp.TakePendingResume(0x02064b38u)) goto L_02064b38;
if (Recomp.TakePendingResume(0x02064b46u)) goto L_02064b46;
if (Recomp.TakePendingResume(0x02064b56u)) goto L_02064b56;
if (Recomp.TakePendingResume(0x02064b62u)) goto L_02064b62;
if (Recomp.TakePendingResume(0x02064b6eu)) goto L_02064b6e;
if (Recomp.TakePendingResume(0x02064b7au)) goto L_02064b7a;
if (Recomp.TakePendingResume(0x02064b82u)) goto L_02064b82;
if (Recomp.TakePendingResume(0x02064b8cu)) goto L_02064b8c;
if (Recomp.TakePendingResume(0x02064b9au)) goto L_02064b9a;
if (Recomp.TakePendingResume(0x02064ba0u)) goto L_02064ba0;
if (Recomp.TakePendingResume(0x02064ba2u)) goto L_02064ba2;
if (Recomp.TakePendingResume(0x02064bacu)) goto L_02064bac;
if (Recomp.TakePendingResume(0x02064bb6u)) goto L_02064bb6;
if (Recomp.TakePendingResume(0x02064bc0u)) goto L_02064bc0;
if (Recomp.TakePendingResume(0x02064bc6u)) goto L_02064bc6;
if (Recomp.TakePendingResume(0x02064bdeu)) goto L_02064bde;
if (Recomp.TakePendingResume(0x02064be2u)) goto L_02064be2;
if (Recomp.TakePendingResume(0x02064becu)) goto L_02064bec;
if (Recomp.TakePendingResume(0x02064bf4u)) goto L_02064bf4;
if (Recomp.TakePendingResume(0x02064c0au)) goto L_02064c0a;
if (Recomp.TakePendingResume(0x02064c14u)) goto L_02064c14;
if (Recomp.TakePendingResume(0x02064c1cu)) goto L_02064c1c;
if (Recomp.TakePendingResume(0x02064c22u)) goto L_02064c22;
if (Recomp.TakePendingResume(0x02064c28u)) goto L_02064c28;
if (Recomp.TakePendingResume(0x02064c30u)) goto L_02064c30;
if (Recomp.TakePendingResume(0x02064c36u)) goto L_02064c36;
if (Recomp.TakePendingResume(0x02064c3cu)) goto L_02064c3c;
if (Recomp.TakePendingResume(0x02064c42u)) goto L_02064c42;
if (Recomp.TakePendingResume(0x02064c44u)) goto L_02064c44;
if (Recomp.TakePendingResume(0x02064c52u)) goto L_02064c52;
if (Recomp.TakePendingResume(0x02064c5cu)) goto L_02064c5c;
if (Recomp.TakePendingResume(0x02064c72u)) goto L_02064c72;
if (Recomp.TakePendingResume(0x02064c76u)) goto L_02064c76;
if (Recomp.TakePendingResume(0x02064c80u)) goto L_02064c80;
if (Recomp.TakePendingResume(0x02064c88u)) goto L_02064c88;
if (Recomp.TakePendingResume(0x02064c9eu)) goto L_02064c9e;
if (Recomp.TakePendingResume(0x02064ca4u)) goto L_02064ca4;
if (Recomp.TakePendingResume(0x02064caau)) goto L_02064caa;
if (Recomp.TakePendingResume(0x02064cb4u)) goto L_02064cb4;
if (Recomp.TakePendingResume(0x02064cb8u)) goto L_02064cb8;
if (Recomp.TakePendingResume(0x02064cbau)) goto L_02064cba;
if (Recomp.TakePendingResume(0x02064cbeu)) goto L_02064cbe;
if (Recomp.TakePendingResume(0x02064ccau)) goto L_02064cca;
if (Recomp.TakePendingResume(0x02064cd4u)) goto L_02064cd4;
if (Recomp.TakePendingResume(0x02064cdau)) goto L_02064cda;
if (Recomp.TakePendingResume(0x02064ce8u)) goto L_02064ce8;
if (Recomp.TakePendingResume(0x02064cf8u)) goto L_02064cf8;
if (Recomp.TakePendingResume(0x02064d02u)) goto L_02064d02;
if (Recomp.TakePendingResume(0x02064d0cu)) goto L_02064d0c;
if (Recomp.TakePendingResume(0x02064d14u)) goto L_02064d14;
if (Recomp.TakePendingResume(0x02064d1cu)) goto L_02064d1c;
if (Recomp.TakePendingResume(0x02064d28u)) goto L_02064d28;
if (Recomp.TakePendingResume(0x02064d34u)) goto L_02064d34;
if (Recomp.TakePendingResume(0x02064d3eu)) goto L_02064d3e;
if (Recomp.TakePendingResume(0x02064d46u)) goto L_02064d46;
if (Recomp.TakePendingResume(0x02064d4cu)) goto L_02064d4c;
if (Recomp.TakePendingResume(0x02064d56u)) goto L_02064d56;
if (Recomp.TakePendingResume(0x02064d5cu)) goto L_02064d5c;
if (Recomp.TakePendingResume(0x02064d62u)) goto L_02064d62;
if (Recomp.TakePendingResume(0x02064d66u)) goto L_02064d66;
if (Recomp.TakePendingResume(0x02064d68u)) goto L_02064d68;
}
// The first argument is the address rounded down to 32 bytes: 0x02064ad4 gives 0x02064ac0. Every
// FetchCycles call below names the line that holds the instructions it charges for, with a count.
Scheduler.Cycles += CPUTiming.FetchCycles(0x02064ac0u, 6, true);
Recomp.NoteBlock(ctx, 0x02064ad4u);

        // Once Scheduler.Cycles reaches NextEvent, pending events are handled before any guest
        // register or memory changes in this block.
        if (Scheduler.Cycles >= Scheduler.NextEvent)
        {
            Recomp.HandleEvents(ctx, 0x02064ad4u);
        }

// R4, R5, R6, R7 and LR are pushed as five words below SP, with the lowest register at the lowest
// address. The epilogue reads them back in the same order, so the two must stay in step.
uint tmp_sp = ctx.R13;
uint tmp_push = tmp_sp - 20;
Memory.Write32(tmp_push, ctx.R4);
Memory.Write32(tmp_push + 4, ctx.R5);
Memory.Write32(tmp_push + 8, ctx.R6);
Memory.Write32(tmp_push + 12, ctx.R7);
Memory.Write32(tmp_push + 16, ctx.R14);
// The discount for the five stores being sequential is taken off the cycle count.
Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_push, 5, true);
ctx.R13 = tmp_sp - 20;
// This reserves 156 more bytes, so the frame is 176 bytes, with the saved registers at sp+156 to
// sp+175. Slots sp+0 to sp+12 carry stack arguments for calls, and sp+16 to sp+144 are buffers
// passed by address.
ctx.R13 = ctx.R13 - 156;
// ReadWordCycles charges for the literal read at 0x02064d6c, while the loaded value itself is
// written as a constant.
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02064d6cu);
ctx.R0 = 0x0219c9acu;
ctx.R1 = Loads.Word(ctx.R0);
// The object's first word is loaded, then the word 28 bytes into the table it points to, and that
// entry is called with R0 still holding the object. The same double load and call recurs four more
// times below.
ctx.R1 = Loads.Word(ctx.R1 + 28);
uint tmp_aa = ctx.R1;
// LR gets the return address with bit 0 set so that the callee returns in Thumb state. JumpCycles
// is told whether the target's own bit 0 is set.
ctx.R14 = 0x02064ae1u;
Scheduler.Cycles += CPUTiming.JumpCycles(tmp_aa, (tmp_aa & 1) != 0);
ctx.R14 = 0x02064ae1u;
Recomp.LookupFunc(tmp_aa)(ctx);
// Each call is followed by this check. If a callee started unwinding, TryResumeAt is given the
// address after the call, and a false result returns at once so that the unwind carries on to the
// caller. Otherwise execution continues at the label below.
if (Recomp.IsUnwinding)
{
    if (!Recomp.TryResumeAt(0x02064ae0u)) return;
}
L_02064ae0:
Scheduler.Cycles += CPUTiming.FetchCycles(0x02064ae0u, 9, true);
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02064d70u);
// R5 = 4100 is stored at [sp] as the fifth argument to FUN_020C2EF8. On the path that later
// reaches 0x02064cba, R5 still holds 4100 when it is passed as R1 to FUN_020A4490.
ctx.R5 = 4100;
// Adding zero copies R0 into R2 and sets flags as a flag-setting move does. With a zero operand, C
// and V always end false because the sum equals the input. The same pattern recurs throughout.
uint tmp_ab = ctx.R0;
uint tmp_ac = 0;
uint tmp_ad = tmp_ab + tmp_ac;
ctx.N = (int)(tmp_ad) < 0;
ctx.Z = tmp_ad == 0;
ctx.C = tmp_ad < tmp_ab;
ctx.V = (((tmp_ab ^ tmp_ad) & (tmp_ac ^ tmp_ad)) & 0x80000000) != 0;
ctx.R2 = tmp_ad;
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02064d74u);
ctx.R1 = 0x0219c078u;
Memory.Write32(ctx.R13, ctx.R5);

Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02064d6cu);
ctx.R0 = 0x0219c9acu;
// R1 gets 0x0219c078 only to load the word at offset 100 from it. R3 = sp+24 passes the address of
// the word that later tests read.
ctx.R1 = Loads.Word(ctx.R1 + 100);
ctx.R3 = ctx.R13 + 24;

Scheduler.Cycles += CPUTiming.JumpCycles(0x020c2ef8u, true);
ctx.R14 = 0x02064af3u;
// PushActiveCall and PopActiveCall bracket each direct call with the guest address it returns to.
// Table calls made through LookupFunc are not bracketed this way.
Recomp.PushActiveCall(0x02064af2u);
// FUN_020C2EF8 gets R0 = the object, R1 = the word at offset 100, R2 = the table call's result, R3
// = sp+24, and 4100 on the stack.
Funcs.FUN_020C2EF8(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding)
{
    if (!Recomp.TryResumeAt(0x02064af2u)) return;
}
L_02064af2:
Scheduler.Cycles += CPUTiming.FetchCycles(0x02064ae0u, 2, true);
uint tmp_ae = ctx.R0;
uint tmp_af = 0;
uint tmp_ag = tmp_ae + tmp_af;
ctx.Z = tmp_ag == 0;
ctx.C = tmp_ag < tmp_ae;
ctx.V = (((tmp_ae ^ tmp_ag) & (tmp_af ^ tmp_ag)) & 0x80000000) != 0;
// The result is kept in R4. A zero result exits through L_02064d66 with R0 = 0, and no other call
// is made.
ctx.R4 = tmp_ag;
if (ctx.Z == false)
{
Scheduler.Cycles += CPUTiming.JumpCycles(0x02064af8u, true);
}
else
{
Scheduler.Cycles += CPUTiming.FetchCycles(0x02064ae0u, 1, true);
Scheduler.Cycles += CPUTiming.JumpCycles(0x02064d66u, true);
goto L_02064d66;
}
L_02064af8:
Scheduler.Cycles += CPUTiming.FetchCycles(0x02064ae0u, 4, true);
Scheduler.Cycles += CPUTiming.FetchCycles(0x02064b00u, 1, true);
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02064d74u);
ctx.R0 = 0x0219c078u;
// R6 keeps the halfword at offset 34 of the record returned in R4. Later calls take it as an
// argument until R6 is overwritten at 0x02064bac.
ctx.R6 = Loads.Halfword(ctx.R4 + 34);
// The word at 0x0219c078+64 chooses the path. Zero goes to 0x02064cba, the branch that works with
// buffers at sp+108 and sp+96. A nonzero value carries on here, with R0 still holding that word.
ctx.R0 = Loads.Word(ctx.R0 + 64);
uint tmp_ah = ctx.R0;
uint tmp_ai = 0;
uint tmp_aj = tmp_ah - tmp_ai;
ctx.N = (int)(tmp_aj) < 0;
ctx.Z = tmp_aj == 0;
ctx.C = tmp_ah >= tmp_ai;
ctx.V = (((tmp_ah ^ tmp_ai) & (tmp_ah ^ tmp_aj)) & 0x80000000) != 0;
if (ctx.Z == false)
{
Scheduler.Cycles += CPUTiming.JumpCycles(0x02064b04u, true);
}
else
{
Scheduler.Cycles += CPUTiming.FetchCycles(0x02064b00u, 1, true);
Scheduler.Cycles += CPUTiming.JumpCycles(0x02064cbau, true);
goto L_02064cba;
}
L_02064b04:
Scheduler.Cycles += CPUTiming.FetchCycles(0x02064b00u, 3, true);
// FUN_0206F570 gets R1 = the halfword and R0 = the nonzero word from offset 64. Its result, kept
// in R5, must be nonzero, or the method returns 1 through L_02064d62.
uint tmp_ak = ctx.R6;
uint tmp_al = 0;
uint tmp_am = tmp_ak + tmp_al;
ctx.N = (int)(tmp_am) < 0;
ctx.Z = tmp_am == 0;
ctx.C = tmp_am < tmp_ak;
ctx.V = (((tmp_ak ^ tmp_am) & (tmp_al ^ tmp_am)) & 0x80000000) != 0;
ctx.R1 = tmp_am;

Scheduler.Cycles += CPUTiming.JumpCycles(0x0206f570u, true);
ctx.R14 = 0x02064b0bu;
Recomp.PushActiveCall(0x02064b0au);
Funcs.FUN_0206F570(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding)
{
    if (!Recomp.TryResumeAt(0x02064b0au)) return;
}
L_02064b0a:
Scheduler.Cycles += CPUTiming.FetchCycles(0x02064b00u, 2, true);
uint tmp_an = ctx.R0;
uint tmp_ao = 0;
uint tmp_ap = tmp_an + tmp_ao;
ctx.Z = tmp_ap == 0;
ctx.C = tmp_ap < tmp_an;
ctx.V = (((tmp_an ^ tmp_ap) & (tmp_ao ^ tmp_ap)) & 0x80000000) != 0;
ctx.R5 = tmp_ap;
if (ctx.Z == false)
{
Scheduler.Cycles += CPUTiming.JumpCycles(0x02064b10u, true);
}
else
{
Scheduler.Cycles += CPUTiming.FetchCycles(0x02064b00u, 1, true);
Scheduler.Cycles += CPUTiming.JumpCycles(0x02064d62u, true);
goto L_02064d62;
}
L_02064b10:
Scheduler.Cycles += CPUTiming.FetchCycles(0x02064b00u, 6, true);
// 7 << 6 is 448, so this reads the word 448 bytes into the block that R7 points to, R7 being the
// word at offset 40 of the record. A value of exactly 7 makes the method return 0.
ctx.R0 = 7;
ctx.R7 = Loads.Word(ctx.R4 + 40);
ctx.R0 = ctx.R0 << 6;
ctx.R0 = Loads.Word(ctx.R7 + ctx.R0);
uint tmp_aq = ctx.R0;
uint tmp_ar = 7;
uint tmp_as = tmp_aq - tmp_ar;
ctx.Z = tmp_as == 0;
ctx.C = tmp_aq >= tmp_ar;
ctx.V = (((tmp_aq ^ tmp_ar) & (tmp_aq ^ tmp_as)) & 0x80000000) != 0;
if (ctx.Z == false)
{
Scheduler.Cycles += CPUTiming.JumpCycles(0x02064b1eu, true);
}
else
{
Scheduler.Cycles += CPUTiming.FetchCycles(0x02064b00u, 1, true);
Scheduler.Cycles += CPUTiming.JumpCycles(0x02064d66u, true);
goto L_02064d66;
}
L_02064b1e:
Scheduler.Cycles += CPUTiming.FetchCycles(0x02064b00u, 1, true);
Scheduler.Cycles += CPUTiming.FetchCycles(0x02064b20u, 1, true);
// R4 becomes a loop counter starting at 0. Control enters at the test, so with a limit of 0 the
// body never runs.
ctx.R4 = 0;

Scheduler.Cycles += CPUTiming.JumpCycles(0x02064b38u, true);
goto L_02064b38;
L_02064b22:
Scheduler.Cycles += CPUTiming.FetchCycles(0x02064b20u, 10, true);
// The loop head is a block of its own, so events can be handled between iterations.
Recomp.NoteBlock(ctx, 0x02064b22u);

        if (Scheduler.Cycles >= Scheduler.NextEvent)
        {
            Recomp.HandleEvents(ctx, 0x02064b22u);
        }

// The counter is multiplied by 320 using shifts: R4 + R4*4 is R4*5, and << 6 multiplies by 64. For
// R4 = 2 the steps give 8, then 10, then 640. R0 ends as 0x0219c9ac + R4*320 + 68, one entry per
// iteration, and is passed with R1 = R2 = 0 to FUN_02032B14.
ctx.R0 = ctx.R4 << 2;
ctx.R0 = ctx.R4 + ctx.R0;
ctx.R1 = ctx.R0 << 6;
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02064d6cu);
ctx.R0 = 0x0219c9acu;
ctx.R2 = 0;
ctx.R0 = ctx.R0 + ctx.R1;
uint tmp_at = ctx.R0;
uint tmp_au = 68;
uint tmp_av = tmp_at + tmp_au;
ctx.C = tmp_av < tmp_at;
ctx.V = (((tmp_at ^ tmp_av) & (tmp_au ^ tmp_av)) & 0x80000000) != 0;
ctx.R0 = tmp_av;
uint tmp_aw = 0;
ctx.N = (int)(tmp_aw) < 0;
ctx.Z = tmp_aw == 0;
ctx.R1 = tmp_aw;

Scheduler.Cycles += CPUTiming.JumpCycles(0x02032b14u, true);
ctx.R14 = 0x02064b37u;
Recomp.PushActiveCall(0x02064b36u);
Funcs.FUN_02032B14(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding)
{
    if (!Recomp.TryResumeAt(0x02064b36u)) return;
}
L_02064b36:
Scheduler.Cycles += CPUTiming.FetchCycles(0x02064b20u, 1, true);
ctx.R4 = ctx.R4 + 1;
L_02064b38:
Scheduler.Cycles += CPUTiming.FetchCycles(0x02064b20u, 4, true);
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02064d74u);
// The limit is the halfword at 0x0219c078+26. It is read afresh on every test rather than once
// before the loop.
ctx.R0 = 0x0219c078u;
ctx.R0 = Loads.Halfword(ctx.R0 + 26);
uint tmp_ax = ctx.R4;
uint tmp_ay = ctx.R0;
uint tmp_az = tmp_ax - tmp_ay;
ctx.N = (int)(tmp_az) < 0;
ctx.Z = tmp_az == 0;
ctx.C = tmp_ax >= tmp_ay;
ctx.V = (((tmp_ax ^ tmp_ay) & (tmp_ax ^ tmp_az)) & 0x80000000) != 0;
// N != V after the subtraction is a signed less-than, so the loop runs while R4 < limit. The
// halfword is zero-extended, so the limit is between 0 and 65535.
if (ctx.N != ctx.V)
{
Scheduler.Cycles += CPUTiming.JumpCycles(0x02064b22u, true);
goto L_02064b22;
}
Scheduler.Cycles += CPUTiming.FetchCycles(0x02064b40u, 3, true);
// After the loop, R0 = the first word of the block that R5 points to, passed to FUN_0205C6B0.
ctx.R0 = Loads.Word(ctx.R5);
Scheduler.Cycles += CPUTiming.JumpCycles(0x0205c6b0u, true);
ctx.R14 = 0x02064b47u;
Recomp.PushActiveCall(0x02064b46u);
Funcs.FUN_0205C6B0(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding)
{
    if (!Recomp.TryResumeAt(0x02064b46u)) return;
}
L_02064b46:
Scheduler.Cycles += CPUTiming.FetchCycles(0x02064b40u, 3, true);
// The word at sp+24 decides which tests follow. Zero goes straight to the byte test. A nonzero
// value first checks bit 30 (1 << 30) of the word at R5+4, and a clear bit skips to 0x02064c44
// with R0 still holding that nonzero word.
ctx.R0 = Loads.Word(ctx.R13 + 24);
uint tmp_ba = ctx.R0;
ctx.Z = tmp_ba == 0;
if (ctx.Z == true)
{
Scheduler.Cycles += CPUTiming.JumpCycles(0x02064b56u, true);
}
else
{
Scheduler.Cycles += CPUTiming.FetchCycles(0x02064b40u, 5, true);
ctx.R1 = 1;
ctx.R2 = Loads.Word(ctx.R5 + 4);
ctx.R1 = ctx.R1 << 30;
uint tmp_bb = ctx.R1 & ctx.R2;
ctx.Z = tmp_bb == 0;
if (ctx.Z == true)
{
Scheduler.Cycles += CPUTiming.JumpCycles(0x02064c44u, true);
goto L_02064c44;
}
}
L_02064b56:
Scheduler.Cycles += CPUTiming.FetchCycles(0x02064b40u, 4, true);
ctx.R1 = 8;
// The byte at R5+8 is read sign-extended. If it is zero, control also goes to 0x02064c44, where R0
// is still the sp+24 word, which may be zero or nonzero on this path.
ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R5 + ctx.R1);
uint tmp_bc = ctx.R1;
uint tmp_bd = 0;
uint tmp_be = tmp_bc - tmp_bd;
ctx.N = (int)(tmp_be) < 0;
ctx.Z = tmp_be == 0;
ctx.C = tmp_bc >= tmp_bd;
ctx.V = (((tmp_bc ^ tmp_bd) & (tmp_bc ^ tmp_be)) & 0x80000000) != 0;
if (ctx.Z == true)
{
Scheduler.Cycles += CPUTiming.JumpCycles(0x02064c44u, true);
goto L_02064c44;
}
Scheduler.Cycles += CPUTiming.FetchCycles(0x02064b40u, 1, true);
Scheduler.Cycles += CPUTiming.FetchCycles(0x02064b60u, 1, true);

Scheduler.Cycles += CPUTiming.JumpCycles(0x020b2ee0u, true);
ctx.R14 = 0x02064b63u;
Recomp.PushActiveCall(0x02064b62u);
// The R0 result of FUN_020B2EE0 becomes R1 for the first FUN_020B2B28 call.
Funcs.FUN_020B2EE0(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding)
{
    if (!Recomp.TryResumeAt(0x02064b62u)) return;
}
L_02064b62:
Scheduler.Cycles += CPUTiming.FetchCycles(0x02064b60u, 6, true);
// FUN_020B2B28 is called twice. The first call gets R0 = sp+144, R1 = the result above and R2 =
// 0x020ffc57. The second gets R0 = sp+132, R1 = sp+144 and R2 = R5+8, the address of the byte just
// tested. Both buffers later go to FUN_020B2560 at 0x02064c3c and 0x02064c42.
ctx.R4 = ctx.R13 + 144;
ctx.R1 = ctx.R0;

Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02064d78u);
ctx.R2 = 0x020ffc57u;
uint tmp_bf = ctx.R4;
uint tmp_bg = 0;
uint tmp_bh = tmp_bf + tmp_bg;
ctx.N = (int)(tmp_bh) < 0;
ctx.Z = tmp_bh == 0;
ctx.C = tmp_bh < tmp_bf;
ctx.V = (((tmp_bf ^ tmp_bh) & (tmp_bg ^ tmp_bh)) & 0x80000000) != 0;
ctx.R0 = tmp_bh;
Scheduler.Cycles += CPUTiming.JumpCycles(0x020b2b28u, true);
ctx.R14 = 0x02064b6fu;
Recomp.PushActiveCall(0x02064b6eu);
Funcs.FUN_020B2B28(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding)
{
    if (!Recomp.TryResumeAt(0x02064b6eu)) return;
}
L_02064b6e:
Scheduler.Cycles += CPUTiming.FetchCycles(0x02064b60u, 6, true);
ctx.R2 = ctx.R5;
ctx.R0 = ctx.R13 + 132;
ctx.R1 = ctx.R4;
uint tmp_bi = ctx.R2;
uint tmp_bj = 8;
uint tmp_bk = tmp_bi + tmp_bj;
ctx.N = (int)(tmp_bk) < 0;
ctx.Z = tmp_bk == 0;
ctx.C = tmp_bk < tmp_bi;
ctx.V = (((tmp_bi ^ tmp_bk) & (tmp_bj ^ tmp_bk)) & 0x80000000) != 0;
ctx.R2 = tmp_bk;

Scheduler.Cycles += CPUTiming.JumpCycles(0x020b2b28u, true);
ctx.R14 = 0x02064b7bu;
Recomp.PushActiveCall(0x02064b7au);
Funcs.FUN_020B2B28(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding)
{
    if (!Recomp.TryResumeAt(0x02064b7au)) return;
}
L_02064b7a:
Scheduler.Cycles += CPUTiming.FetchCycles(0x02064b60u, 3, true);
Scheduler.Cycles += CPUTiming.FetchCycles(0x02064b80u, 1, true);
// sp+120 is first passed to FUN_020B2E8C. It is then passed to FUN_020B28D8 three times, each time
// with a different constant in R1 and a value in R2.
ctx.R4 = ctx.R13 + 120;
uint tmp_bl = ctx.R4;
uint tmp_bm = 0;
uint tmp_bn = tmp_bl + tmp_bm;
ctx.N = (int)(tmp_bn) < 0;
ctx.Z = tmp_bn == 0;
ctx.C = tmp_bn < tmp_bl;
ctx.V = (((tmp_bl ^ tmp_bn) & (tmp_bm ^ tmp_bn)) & 0x80000000) != 0;
ctx.R0 = tmp_bn;

Scheduler.Cycles += CPUTiming.JumpCycles(0x020b2e8cu, true);
ctx.R14 = 0x02064b83u;
Recomp.PushActiveCall(0x02064b82u);
Funcs.FUN_020B2E8C(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding)
{
    if (!Recomp.TryResumeAt(0x02064b82u)) return;
}
L_02064b82:
Scheduler.Cycles += CPUTiming.FetchCycles(0x02064b80u, 5, true);
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02064d7cu);
ctx.R1 = 0x020ffc47u;
ctx.R0 = ctx.R4;
// For the first FUN_020B28D8 call, R2 is the halfword kept in R6 and R1 is 0x020ffc47.
uint tmp_bo = ctx.R6;
uint tmp_bp = 0;
uint tmp_bq = tmp_bo + tmp_bp;
ctx.N = (int)(tmp_bq) < 0;
ctx.Z = tmp_bq == 0;
ctx.C = tmp_bq < tmp_bo;
ctx.V = (((tmp_bo ^ tmp_bq) & (tmp_bp ^ tmp_bq)) & 0x80000000) != 0;
ctx.R2 = tmp_bq;

Scheduler.Cycles += CPUTiming.JumpCycles(0x020b28d8u, true);
ctx.R14 = 0x02064b8du;
Recomp.PushActiveCall(0x02064b8cu);
Funcs.FUN_020B28D8(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding)
{
    if (!Recomp.TryResumeAt(0x02064b8cu)) return;
}
L_02064b8c:
Scheduler.Cycles += CPUTiming.FetchCycles(0x02064b80u, 3, true);
// When the sp+24 word is nonzero, R2 = 1 << (low byte of the table call's result). When it is
// zero, R2 = 0. For a result of 3, R2 is 8.
ctx.R0 = Loads.Word(ctx.R13 + 24);
uint tmp_br = ctx.R0;
uint tmp_bs = 0;
uint tmp_bt = tmp_br - tmp_bs;
ctx.N = (int)(tmp_bt) < 0;
ctx.Z = tmp_bt == 0;
ctx.C = tmp_br >= tmp_bs;
ctx.V = (((tmp_br ^ tmp_bs) & (tmp_br ^ tmp_bt)) & 0x80000000) != 0;
if (ctx.Z == true)
{
Scheduler.Cycles += CPUTiming.JumpCycles(0x02064ba0u, true);
goto L_02064ba0;
}
Scheduler.Cycles += CPUTiming.FetchCycles(0x02064b80u, 4, true);
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02064d6cu);
ctx.R0 = 0x0219c9acu;
ctx.R1 = Loads.Word(ctx.R0);
ctx.R1 = Loads.Word(ctx.R1 + 28);
uint tmp_bu = ctx.R1;
ctx.R14 = 0x02064b9bu;
Scheduler.Cycles += CPUTiming.JumpCycles(tmp_bu, (tmp_bu & 1) != 0);
ctx.R14 = 0x02064b9bu;
Recomp.LookupFunc(tmp_bu)(ctx);
if (Recomp.IsUnwinding)
{
    if (!Recomp.TryResumeAt(0x02064b9au)) return;
}
L_02064b9a:
Scheduler.Cycles += 1;
Scheduler.Cycles += CPUTiming.FetchCycles(0x02064b80u, 3, true);
ctx.R2 = 1;
// Only the low 8 bits of R0 give the shift amount.
ctx.R2 = Shifter.LSL(ctx.R2, ctx.R0 & 0xff);

Scheduler.Cycles += CPUTiming.JumpCycles(0x02064ba2u, true);
goto L_02064ba2;
L_02064ba0:
Scheduler.Cycles += CPUTiming.FetchCycles(0x02064ba0u, 1, true);
ctx.R2 = 0;
L_02064ba2:
Scheduler.Cycles += CPUTiming.FetchCycles(0x02064ba0u, 5, true);
ctx.R4 = ctx.R13 + 120;

Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02064d80u);
ctx.R1 = 0x020ffc5bu;
uint tmp_bv = ctx.R4;
uint tmp_bw = 0;
uint tmp_bx = tmp_bv + tmp_bw;
ctx.N = (int)(tmp_bx) < 0;
ctx.Z = tmp_bx == 0;
ctx.C = tmp_bx < tmp_bv;
ctx.V = (((tmp_bv ^ tmp_bx) & (tmp_bw ^ tmp_bx)) & 0x80000000) != 0;
ctx.R0 = tmp_bx;
Scheduler.Cycles += CPUTiming.JumpCycles(0x020b28d8u, true);
ctx.R14 = 0x02064badu;
Recomp.PushActiveCall(0x02064bacu);
Funcs.FUN_020B28D8(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding)
{
    if (!Recomp.TryResumeAt(0x02064bacu)) return;
}
L_02064bac:
Scheduler.Cycles += CPUTiming.FetchCycles(0x02064ba0u, 5, true);

Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02064d6cu);
// R6 is overwritten with the object address here, so on this path the halfword from offset 34 is
// gone. The later table call on this path takes its object from R6. The third FUN_020B28D8 call
// gets R2 = the table call's result and R1 = 0x020ffc64.
ctx.R6 = 0x0219c9acu;
uint tmp_by = ctx.R6;
uint tmp_bz = 0;
uint tmp_ca = tmp_by + tmp_bz;
ctx.N = (int)(tmp_ca) < 0;
ctx.Z = tmp_ca == 0;
ctx.C = tmp_ca < tmp_by;
ctx.V = (((tmp_by ^ tmp_ca) & (tmp_bz ^ tmp_ca)) & 0x80000000) != 0;
ctx.R0 = tmp_ca;
ctx.R1 = Loads.Word(ctx.R0);
ctx.R1 = Loads.Word(ctx.R1 + 28);
uint tmp_cb = ctx.R1;
ctx.R14 = 0x02064bb7u;
Scheduler.Cycles += CPUTiming.JumpCycles(tmp_cb, (tmp_cb & 1) != 0);
ctx.R14 = 0x02064bb7u;
Recomp.LookupFunc(tmp_cb)(ctx);
if (Recomp.IsUnwinding)
{
    if (!Recomp.TryResumeAt(0x02064bb6u)) return;
}
L_02064bb6:
Scheduler.Cycles += CPUTiming.FetchCycles(0x02064ba0u, 5, true);
ctx.R2 = ctx.R0;

Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02064d84u);
ctx.R1 = 0x020ffc64u;
uint tmp_cc = ctx.R4;
uint tmp_cd = 0;
uint tmp_ce = tmp_cc + tmp_cd;
ctx.N = (int)(tmp_ce) < 0;
ctx.Z = tmp_ce == 0;
ctx.C = tmp_ce < tmp_cc;
ctx.V = (((tmp_cc ^ tmp_ce) & (tmp_cd ^ tmp_ce)) & 0x80000000) != 0;
ctx.R0 = tmp_ce;

Scheduler.Cycles += CPUTiming.JumpCycles(0x020b28d8u, true);
ctx.R14 = 0x02064bc1u;
Recomp.PushActiveCall(0x02064bc0u);
Funcs.FUN_020B28D8(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding)
{
    if (!Recomp.TryResumeAt(0x02064bc0u)) return;
}
L_02064bc0:
Scheduler.Cycles += CPUTiming.FetchCycles(0x02064bc0u, 3, true);
// FUN_0205F034 is called with R0 = 0 here and again at 0x02064c80, and with R0 = 1 at 0x02064c9e.
uint tmp_cf = 0;
ctx.N = (int)(tmp_cf) < 0;
ctx.Z = tmp_cf == 0;
ctx.R0 = tmp_cf;

Scheduler.Cycles += CPUTiming.JumpCycles(0x0205f034u, true);
ctx.R14 = 0x02064bc7u;
Recomp.PushActiveCall(0x02064bc6u);
Funcs.FUN_0205F034(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding)
{
    if (!Recomp.TryResumeAt(0x02064bc6u)) return;
}
L_02064bc6:
Scheduler.Cycles += CPUTiming.FetchCycles(0x02064bc0u, 3, true);
// The table call, FUN_02064DA0 and FUN_02032ADC run here only when the sp+24 word is zero and bit
// 29 (2 << 28 = 0x20000000) of the word at R5+4 is clear.
ctx.R0 = Loads.Word(ctx.R13 + 24);
uint tmp_cg = ctx.R0;
ctx.Z = tmp_cg == 0;
if (ctx.Z == false)
{
Scheduler.Cycles += CPUTiming.JumpCycles(0x02064becu, true);
goto L_02064bec;
}
Scheduler.Cycles += CPUTiming.FetchCycles(0x02064bc0u, 5, true);
ctx.R0 = 2;
ctx.R1 = Loads.Word(ctx.R5 + 4);
ctx.R0 = ctx.R0 << 28;
uint tmp_ch = ctx.R0 & ctx.R1;
ctx.Z = tmp_ch == 0;
if (ctx.Z == false)
{
Scheduler.Cycles += CPUTiming.JumpCycles(0x02064becu, true);
goto L_02064bec;
}
Scheduler.Cycles += CPUTiming.FetchCycles(0x02064bc0u, 4, true);
uint tmp_ci = ctx.R6;
uint tmp_cj = 0;
uint tmp_ck = tmp_ci + tmp_cj;
ctx.N = (int)(tmp_ck) < 0;
ctx.Z = tmp_ck == 0;
ctx.C = tmp_ck < tmp_ci;
ctx.V = (((tmp_ci ^ tmp_ck) & (tmp_cj ^ tmp_ck)) & 0x80000000) != 0;
ctx.R0 = tmp_ck;
ctx.R1 = Loads.Word(ctx.R0);
ctx.R1 = Loads.Word(ctx.R1 + 28);
uint tmp_cl = ctx.R1;
ctx.R14 = 0x02064bdfu;
Scheduler.Cycles += CPUTiming.JumpCycles(tmp_cl, (tmp_cl & 1) != 0);
ctx.R14 = 0x02064bdfu;
Recomp.LookupFunc(tmp_cl)(ctx);
if (Recomp.IsUnwinding)
{
    if (!Recomp.TryResumeAt(0x02064bdeu)) return;
}
L_02064bde:
Scheduler.Cycles += CPUTiming.FetchCycles(0x02064bc0u, 1, true);
Scheduler.Cycles += CPUTiming.FetchCycles(0x02064be0u, 1, true);
Scheduler.Cycles += CPUTiming.JumpCycles(0x02064da0u, true);
ctx.R14 = 0x02064be3u;
Recomp.PushActiveCall(0x02064be2u);
Funcs.FUN_02064DA0(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding)
{
    if (!Recomp.TryResumeAt(0x02064be2u)) return;
}
L_02064be2:
Scheduler.Cycles += CPUTiming.FetchCycles(0x02064be0u, 5, true);
// R7 is advanced by 68 in place. FUN_02032ADC then gets R0 = the block from offset 40 plus 68, and
// R1 = the result of FUN_02064DA0.
ctx.R7 = ctx.R7 + 68;
ctx.R1 = ctx.R0;
uint tmp_cm = ctx.R7;
uint tmp_cn = 0;
uint tmp_co = tmp_cm + tmp_cn;
ctx.N = (int)(tmp_co) < 0;
ctx.Z = tmp_co == 0;
ctx.C = tmp_co < tmp_cm;
ctx.V = (((tmp_cm ^ tmp_co) & (tmp_cn ^ tmp_co)) & 0x80000000) != 0;
ctx.R0 = tmp_co;
Scheduler.Cycles += CPUTiming.JumpCycles(0x02032adcu, true);
ctx.R14 = 0x02064bedu;
Recomp.PushActiveCall(0x02064becu);
Funcs.FUN_02032ADC(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding)
{
    if (!Recomp.TryResumeAt(0x02064becu)) return;
}
L_02064bec:
Scheduler.Cycles += CPUTiming.FetchCycles(0x02064be0u, 4, true);
// R5 now holds sp+132 and no longer the pointer returned by FUN_0206F570. FUN_020B2A10 gets that
// buffer, and its result is compared with 0x08000100.
ctx.R5 = ctx.R13 + 132;
uint tmp_cp = ctx.R5;
uint tmp_cq = 0;
uint tmp_cr = tmp_cp + tmp_cq;
ctx.N = (int)(tmp_cr) < 0;
ctx.Z = tmp_cr == 0;
ctx.C = tmp_cr < tmp_cp;
ctx.V = (((tmp_cp ^ tmp_cr) & (tmp_cq ^ tmp_cr)) & 0x80000000) != 0;
ctx.R0 = tmp_cr;

Scheduler.Cycles += CPUTiming.JumpCycles(0x020b2a10u, true);
ctx.R14 = 0x02064bf5u;
Recomp.PushActiveCall(0x02064bf4u);
Funcs.FUN_020B2A10(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding)
{
    if (!Recomp.TryResumeAt(0x02064bf4u)) return;
}
L_02064bf4:
Scheduler.Cycles += CPUTiming.FetchCycles(0x02064be0u, 3, true);
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02064d88u);
ctx.R1 = 0x08000100;
uint tmp_cs = ctx.R0;
uint tmp_ct = ctx.R1;
uint tmp_cu = tmp_cs - tmp_ct;
ctx.Z = tmp_cu == 0;
ctx.C = tmp_cs >= tmp_ct;
ctx.V = (((tmp_cs ^ tmp_ct) & (tmp_cs ^ tmp_cu)) & 0x80000000) != 0;
// Any other value skips the block and goes to 0x02064c28.
if (ctx.Z == false)
{
Scheduler.Cycles += CPUTiming.JumpCycles(0x02064c28u, true);
goto L_02064c28;
}
Scheduler.Cycles += CPUTiming.FetchCycles(0x02064be0u, 3, true);
Scheduler.Cycles += CPUTiming.FetchCycles(0x02064c00u, 5, true);
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02064d8cu);
// On a match, FUN_02038B3C gets R0 = sp+68, R1 = the word at 0x021a77f0, R2 = sp+144 and R3 =
// sp+132. sp+68 is later passed to FUN_0203961C and FUN_02038B5C.
ctx.R1 = 0x021a77f0u;
ctx.R4 = ctx.R13 + 68;
ctx.R1 = Loads.Word(ctx.R1);
ctx.R0 = ctx.R4;
ctx.R2 = ctx.R13 + 144;
uint tmp_cv = ctx.R5;
uint tmp_cw = 0;
uint tmp_cx = tmp_cv + tmp_cw;
ctx.N = (int)(tmp_cx) < 0;
ctx.Z = tmp_cx == 0;
ctx.C = tmp_cx < tmp_cv;
ctx.V = (((tmp_cv ^ tmp_cx) & (tmp_cw ^ tmp_cx)) & 0x80000000) != 0;
ctx.R3 = tmp_cx;

Scheduler.Cycles += CPUTiming.JumpCycles(0x02038b3cu, true);
ctx.R14 = 0x02064c0bu;
Recomp.PushActiveCall(0x02064c0au);
Funcs.FUN_02038B3C(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding)
{
    if (!Recomp.TryResumeAt(0x02064c0au)) return;
}
L_02064c0a:
Scheduler.Cycles += CPUTiming.FetchCycles(0x02064c00u, 5, true);
// FUN_020395E4 gets sp+56 and sp+120, and FUN_0203961C gets sp+68 and sp+56. sp+56 then goes to
// FUN_020B2560, all before sp+68 is handed to FUN_02038B5C.
ctx.R5 = ctx.R13 + 56;
uint tmp_cy = ctx.R5;
uint tmp_cz = 0;
uint tmp_da = tmp_cy + tmp_cz;
ctx.N = (int)(tmp_da) < 0;
ctx.Z = tmp_da == 0;
ctx.C = tmp_da < tmp_cy;
ctx.V = (((tmp_cy ^ tmp_da) & (tmp_cz ^ tmp_da)) & 0x80000000) != 0;
ctx.R0 = tmp_da;
ctx.R1 = ctx.R13 + 120;
Scheduler.Cycles += CPUTiming.JumpCycles(0x020395e4u, true);
ctx.R14 = 0x02064c15u;
Recomp.PushActiveCall(0x02064c14u);
Funcs.FUN_020395E4(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding)
{
    if (!Recomp.TryResumeAt(0x02064c14u)) return;
}
L_02064c14:
Scheduler.Cycles += CPUTiming.FetchCycles(0x02064c00u, 4, true);
ctx.R0 = ctx.R4;
uint tmp_db = ctx.R5;
uint tmp_dc = 0;
uint tmp_dd = tmp_db + tmp_dc;
ctx.N = (int)(tmp_dd) < 0;
ctx.Z = tmp_dd == 0;
ctx.C = tmp_dd < tmp_db;
ctx.V = (((tmp_db ^ tmp_dd) & (tmp_dc ^ tmp_dd)) & 0x80000000) != 0;
ctx.R1 = tmp_dd;

Scheduler.Cycles += CPUTiming.JumpCycles(0x0203961cu, true);
ctx.R14 = 0x02064c1du;
Recomp.PushActiveCall(0x02064c1cu);
Funcs.FUN_0203961C(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding)
{
    if (!Recomp.TryResumeAt(0x02064c1cu)) return;
}
L_02064c1c:
Scheduler.Cycles += CPUTiming.FetchCycles(0x02064c00u, 2, true);
Scheduler.Cycles += CPUTiming.FetchCycles(0x02064c20u, 1, true);
uint tmp_de = ctx.R5;
uint tmp_df = 0;
uint tmp_dg = tmp_de + tmp_df;
ctx.N = (int)(tmp_dg) < 0;
ctx.Z = tmp_dg == 0;
ctx.C = tmp_dg < tmp_de;
ctx.V = (((tmp_de ^ tmp_dg) & (tmp_df ^ tmp_dg)) & 0x80000000) != 0;
ctx.R0 = tmp_dg;

Scheduler.Cycles += CPUTiming.JumpCycles(0x020b2560u, true);
ctx.R14 = 0x02064c23u;
Recomp.PushActiveCall(0x02064c22u);
Funcs.FUN_020B2560(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding)
{
    if (!Recomp.TryResumeAt(0x02064c22u)) return;
}
L_02064c22:
Scheduler.Cycles += CPUTiming.FetchCycles(0x02064c20u, 3, true);
uint tmp_dh = ctx.R4;
uint tmp_di = 0;
uint tmp_dj = tmp_dh + tmp_di;
ctx.N = (int)(tmp_dj) < 0;
ctx.Z = tmp_dj == 0;
ctx.C = tmp_dj < tmp_dh;
ctx.V = (((tmp_dh ^ tmp_dj) & (tmp_di ^ tmp_dj)) & 0x80000000) != 0;
ctx.R0 = tmp_dj;

Scheduler.Cycles += CPUTiming.JumpCycles(0x02038b5cu, true);
ctx.R14 = 0x02064c29u;
Recomp.PushActiveCall(0x02064c28u);
Funcs.FUN_02038B5C(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding)
{
    if (!Recomp.TryResumeAt(0x02064c28u)) return;
}
L_02064c28:
Scheduler.Cycles += CPUTiming.FetchCycles(0x02064c20u, 4, true);
// Both outcomes of the 0x08000100 test meet here. FUN_0205ED48 runs with R0 = 1 and R1 = 0, then
// FUN_020B2560 runs on sp+120, sp+132 and sp+144, the three buffers this path filled.
ctx.R0 = 1;
uint tmp_dk = 0;
ctx.N = (int)(tmp_dk) < 0;
ctx.Z = tmp_dk == 0;
ctx.R1 = tmp_dk;

Scheduler.Cycles += CPUTiming.JumpCycles(0x0205ed48u, true);
ctx.R14 = 0x02064c31u;
Recomp.PushActiveCall(0x02064c30u);
Funcs.FUN_0205ED48(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding)
{
    if (!Recomp.TryResumeAt(0x02064c30u)) return;
}
L_02064c30:
Scheduler.Cycles += CPUTiming.FetchCycles(0x02064c20u, 3, true);
ctx.R0 = ctx.R13 + 120;

Scheduler.Cycles += CPUTiming.JumpCycles(0x020b2560u, true);
ctx.R14 = 0x02064c37u;
Recomp.PushActiveCall(0x02064c36u);
Funcs.FUN_020B2560(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding)
{
    if (!Recomp.TryResumeAt(0x02064c36u)) return;
}
L_02064c36:
Scheduler.Cycles += CPUTiming.FetchCycles(0x02064c20u, 3, true);
ctx.R0 = ctx.R13 + 132;

Scheduler.Cycles += CPUTiming.JumpCycles(0x020b2560u, true);
ctx.R14 = 0x02064c3du;
Recomp.PushActiveCall(0x02064c3cu);
Funcs.FUN_020B2560(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding)
{
    if (!Recomp.TryResumeAt(0x02064c3cu)) return;
}
L_02064c3c:
Scheduler.Cycles += CPUTiming.FetchCycles(0x02064c20u, 2, true);
Scheduler.Cycles += CPUTiming.FetchCycles(0x02064c40u, 1, true);
ctx.R0 = ctx.R13 + 144;

Scheduler.Cycles += CPUTiming.JumpCycles(0x020b2560u, true);
ctx.R14 = 0x02064c43u;
Recomp.PushActiveCall(0x02064c42u);
Funcs.FUN_020B2560(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding)
{
    if (!Recomp.TryResumeAt(0x02064c42u)) return;
}
L_02064c42:
Scheduler.Cycles += CPUTiming.FetchCycles(0x02064c40u, 1, true);
// After these calls, this path joins the shared tail at 0x02064c9e and returns 1.
Scheduler.Cycles += CPUTiming.JumpCycles(0x02064c9eu, true);
goto L_02064c9e;
L_02064c44:
Scheduler.Cycles += CPUTiming.FetchCycles(0x02064c40u, 2, true);
// R0 here is the sp+24 word left from 0x02064b46. Zero goes on to 0x02064c52. A nonzero value
// needs bit 30 of the word at R5+4, and without it the method skips to the shared tail.
uint tmp_dl = ctx.R0;
uint tmp_dm = 0;
uint tmp_dn = tmp_dl - tmp_dm;
ctx.Z = tmp_dn == 0;
ctx.V = (((tmp_dl ^ tmp_dm) & (tmp_dl ^ tmp_dn)) & 0x80000000) != 0;
if (ctx.Z == true)
{
Scheduler.Cycles += CPUTiming.JumpCycles(0x02064c52u, true);
}
else
{
Scheduler.Cycles += CPUTiming.FetchCycles(0x02064c40u, 5, true);
ctx.R0 = 1;
ctx.R1 = Loads.Word(ctx.R5 + 4);
uint tmp_do = ctx.R0 << 30;
// The carry out of R0 << 30 is bit 2 of R0, which is 0 for R0 = 1, so C ends false.
ctx.C = (ctx.R0 & 0x4) != 0;
ctx.R0 = tmp_do;
uint tmp_dp = ctx.R0 & ctx.R1;
ctx.Z = tmp_dp == 0;
if (ctx.Z == true)
{
Scheduler.Cycles += CPUTiming.JumpCycles(0x02064c9eu, true);
goto L_02064c9e;
}
}
L_02064c52:
Scheduler.Cycles += CPUTiming.FetchCycles(0x02064c40u, 5, true);
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02064d74u);
// FUN_0206F590 gets R0 = the word at 0x0219c078+64 and R1 = the R5 pointer. A zero result goes to
// the shared tail at 0x02064c9e.
ctx.R0 = 0x0219c078u;
uint tmp_dq = ctx.R5;
uint tmp_dr = 0;
uint tmp_ds = tmp_dq + tmp_dr;
ctx.N = (int)(tmp_ds) < 0;
ctx.Z = tmp_ds == 0;
ctx.C = tmp_ds < tmp_dq;
ctx.V = (((tmp_dq ^ tmp_ds) & (tmp_dr ^ tmp_ds)) & 0x80000000) != 0;
ctx.R1 = tmp_ds;
ctx.R0 = Loads.Word(ctx.R0 + 64);

Scheduler.Cycles += CPUTiming.JumpCycles(0x0206f590u, true);
ctx.R14 = 0x02064c5du;
Recomp.PushActiveCall(0x02064c5cu);
Funcs.FUN_0206F590(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding)
{
    if (!Recomp.TryResumeAt(0x02064c5cu)) return;
}
L_02064c5c:
Scheduler.Cycles += CPUTiming.FetchCycles(0x02064c40u, 2, true);
uint tmp_dt = ctx.R0;
uint tmp_du = 0;
uint tmp_dv = tmp_dt - tmp_du;
ctx.Z = tmp_dv == 0;
ctx.C = tmp_dt >= tmp_du;
ctx.V = (((tmp_dt ^ tmp_du) & (tmp_dt ^ tmp_dv)) & 0x80000000) != 0;
if (ctx.Z == true)
{
Scheduler.Cycles += CPUTiming.JumpCycles(0x02064c9eu, true);
goto L_02064c9e;
}
Scheduler.Cycles += CPUTiming.FetchCycles(0x02064c60u, 5, true);
// If bit 29 of the word at R5+4 is set, the table call, FUN_02064DA0 and FUN_02032ADC are skipped
// and control goes to 0x02064c80. The carry out of 2 << 28 is bit 4 of 2, which is 0.
ctx.R0 = 2;
ctx.R1 = Loads.Word(ctx.R5 + 4);
uint tmp_dw = ctx.R0 << 28;
ctx.C = (ctx.R0 & 0x10) != 0;
ctx.R0 = tmp_dw;
uint tmp_dx = ctx.R0 & ctx.R1;
ctx.N = (int)(tmp_dx) < 0;
ctx.Z = tmp_dx == 0;
if (ctx.Z == false)
{
Scheduler.Cycles += CPUTiming.JumpCycles(0x02064c80u, true);
goto L_02064c80;
}
Scheduler.Cycles += CPUTiming.FetchCycles(0x02064c60u, 4, true);
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02064d6cu);
ctx.R0 = 0x0219c9acu;
ctx.R1 = Loads.Word(ctx.R0);
ctx.R1 = Loads.Word(ctx.R1 + 28);
uint tmp_dy = ctx.R1;
ctx.R14 = 0x02064c73u;
Scheduler.Cycles += CPUTiming.JumpCycles(tmp_dy, (tmp_dy & 1) != 0);
ctx.R14 = 0x02064c73u;
Recomp.LookupFunc(tmp_dy)(ctx);
if (Recomp.IsUnwinding)
{
    if (!Recomp.TryResumeAt(0x02064c72u)) return;
}
L_02064c72:
Scheduler.Cycles += CPUTiming.FetchCycles(0x02064c60u, 2, true);

Scheduler.Cycles += CPUTiming.JumpCycles(0x02064da0u, true);
ctx.R14 = 0x02064c77u;
Recomp.PushActiveCall(0x02064c76u);
Funcs.FUN_02064DA0(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding)
{
    if (!Recomp.TryResumeAt(0x02064c76u)) return;
}
L_02064c76:
Scheduler.Cycles += CPUTiming.FetchCycles(0x02064c60u, 5, true);
ctx.R7 = ctx.R7 + 68;
ctx.R1 = ctx.R0;
uint tmp_dz = ctx.R7;
uint tmp_ea = 0;
uint tmp_eb = tmp_dz + tmp_ea;
ctx.N = (int)(tmp_eb) < 0;
ctx.Z = tmp_eb == 0;
ctx.C = tmp_eb < tmp_dz;
ctx.V = (((tmp_dz ^ tmp_eb) & (tmp_ea ^ tmp_eb)) & 0x80000000) != 0;
ctx.R0 = tmp_eb;
Scheduler.Cycles += CPUTiming.JumpCycles(0x02032adcu, true);
ctx.R14 = 0x02064c81u;
Recomp.PushActiveCall(0x02064c80u);
Funcs.FUN_02032ADC(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding)
{
    if (!Recomp.TryResumeAt(0x02064c80u)) return;
}
L_02064c80:
Scheduler.Cycles += CPUTiming.FetchCycles(0x02064c80u, 4, true);
// R4 = 0 supplies the zeros stored at sp+0, sp+4 and sp+12 after FUN_0205F034 returns.
ctx.R4 = 0;
uint tmp_ec = 0;
ctx.N = (int)(tmp_ec) < 0;
ctx.Z = tmp_ec == 0;
ctx.R0 = tmp_ec;

Scheduler.Cycles += CPUTiming.JumpCycles(0x0205f034u, true);
ctx.R14 = 0x02064c89u;
Recomp.PushActiveCall(0x02064c88u);
Funcs.FUN_0205F034(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding)
{
    if (!Recomp.TryResumeAt(0x02064c88u)) return;
}
L_02064c88:
Scheduler.Cycles += CPUTiming.FetchCycles(0x02064c80u, 11, true);
// FUN_0206FC38 takes four stack words: sp+0 = 0, sp+4 = 0, sp+8 = 1 and sp+12 = 0. It also gets R0
// = the word at 0x0219c078+64, R1 = R6, R2 = 1 and R3 = 0. On the path from 0x02064c52, R6 is
// still the halfword from offset 34.
Memory.Write32(ctx.R13, ctx.R4);
Memory.Write32(ctx.R13 + 4, ctx.R4);
ctx.R2 = 1;
Memory.Write32(ctx.R13 + 8, ctx.R2);
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02064d74u);
ctx.R0 = 0x0219c078u;
Memory.Write32(ctx.R13 + 12, ctx.R4);
ctx.R0 = Loads.Word(ctx.R0 + 64);
uint tmp_ed = ctx.R6;
uint tmp_ee = 0;
uint tmp_ef = tmp_ed + tmp_ee;
ctx.C = tmp_ef < tmp_ed;
ctx.V = (((tmp_ed ^ tmp_ef) & (tmp_ee ^ tmp_ef)) & 0x80000000) != 0;
ctx.R1 = tmp_ef;
uint tmp_eg = 0;
ctx.N = (int)(tmp_eg) < 0;
ctx.Z = tmp_eg == 0;
ctx.R3 = tmp_eg;

Scheduler.Cycles += CPUTiming.JumpCycles(0x0206fc38u, true);
ctx.R14 = 0x02064c9fu;
Recomp.PushActiveCall(0x02064c9eu);
Funcs.FUN_0206FC38(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding)
{
    if (!Recomp.TryResumeAt(0x02064c9eu)) return;
}
L_02064c9e:
Scheduler.Cycles += CPUTiming.FetchCycles(0x02064c80u, 1, true);
Scheduler.Cycles += CPUTiming.FetchCycles(0x02064ca0u, 2, true);
// The shared tail calls FUN_0205F034 with R0 = 1, FUN_0205C6B0 with R0 = 0, FUN_0205C15C with R0 =
// R1 = R2 = 0, and then FUN_020249A8, after which the method returns 1.
uint tmp_eh = 1;
ctx.N = (int)(tmp_eh) < 0;
ctx.Z = tmp_eh == 0;
ctx.R0 = tmp_eh;

Scheduler.Cycles += CPUTiming.JumpCycles(0x0205f034u, true);
ctx.R14 = 0x02064ca5u;
Recomp.PushActiveCall(0x02064ca4u);
Funcs.FUN_0205F034(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding)
{
    if (!Recomp.TryResumeAt(0x02064ca4u)) return;
}
L_02064ca4:
Scheduler.Cycles += CPUTiming.FetchCycles(0x02064ca0u, 3, true);
uint tmp_ei = 0;
ctx.N = (int)(tmp_ei) < 0;
ctx.Z = tmp_ei == 0;
ctx.R0 = tmp_ei;

Scheduler.Cycles += CPUTiming.JumpCycles(0x0205c6b0u, true);
ctx.R14 = 0x02064cabu;
Recomp.PushActiveCall(0x02064caau);
Funcs.FUN_0205C6B0(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding)
{
    if (!Recomp.TryResumeAt(0x02064caau)) return;
}
L_02064caa:
Scheduler.Cycles += CPUTiming.FetchCycles(0x02064ca0u, 5, true);
ctx.R0 = 0;
ctx.R1 = 0;
uint tmp_ej = 0;
ctx.N = (int)(tmp_ej) < 0;
ctx.Z = tmp_ej == 0;
ctx.R2 = tmp_ej;

Scheduler.Cycles += CPUTiming.JumpCycles(0x0205c15cu, true);
ctx.R14 = 0x02064cb5u;
Recomp.PushActiveCall(0x02064cb4u);
Funcs.FUN_0205C15C(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding)
{
    if (!Recomp.TryResumeAt(0x02064cb4u)) return;
}
L_02064cb4:
Scheduler.Cycles += CPUTiming.FetchCycles(0x02064ca0u, 2, true);

Scheduler.Cycles += CPUTiming.JumpCycles(0x020249a8u, true);
ctx.R14 = 0x02064cb9u;
Recomp.PushActiveCall(0x02064cb8u);
Funcs.FUN_020249A8(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding)
{
    if (!Recomp.TryResumeAt(0x02064cb8u)) return;
}
L_02064cb8:
Scheduler.Cycles += CPUTiming.FetchCycles(0x02064ca0u, 1, true);
Scheduler.Cycles += CPUTiming.JumpCycles(0x02064d62u, true);
goto L_02064d62;
L_02064cba:
Scheduler.Cycles += CPUTiming.FetchCycles(0x02064ca0u, 2, true);
// This point is reached when the word at 0x0219c078+64 is zero. The result of FUN_020B2EE0 goes as
// R1, with R2 = 0x020ffc21, into FUN_020B2B28 for sp+108.
Scheduler.Cycles += CPUTiming.JumpCycles(0x020b2ee0u, true);
ctx.R14 = 0x02064cbfu;
Recomp.PushActiveCall(0x02064cbeu);
Funcs.FUN_020B2EE0(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding)
{
    if (!Recomp.TryResumeAt(0x02064cbeu)) return;
}
L_02064cbe:
Scheduler.Cycles += CPUTiming.FetchCycles(0x02064ca0u, 1, true);
Scheduler.Cycles += CPUTiming.FetchCycles(0x02064cc0u, 5, true);
// R7 is reused as sp+108 on this path. The block pointer from offset 40 is never loaded here,
// since the branch to 0x02064cba comes before 0x02064b10.
ctx.R7 = ctx.R13 + 108;
ctx.R1 = ctx.R0;

Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02064d90u);
ctx.R2 = 0x020ffc21u;
uint tmp_ek = ctx.R7;
uint tmp_el = 0;
uint tmp_em = tmp_ek + tmp_el;
ctx.N = (int)(tmp_em) < 0;
ctx.Z = tmp_em == 0;
ctx.C = tmp_em < tmp_ek;
ctx.V = (((tmp_ek ^ tmp_em) & (tmp_el ^ tmp_em)) & 0x80000000) != 0;
ctx.R0 = tmp_em;

Scheduler.Cycles += CPUTiming.JumpCycles(0x020b2b28u, true);
ctx.R14 = 0x02064ccbu;
Recomp.PushActiveCall(0x02064ccau);
Funcs.FUN_020B2B28(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding)
{
    if (!Recomp.TryResumeAt(0x02064ccau)) return;
}
L_02064cca:
Scheduler.Cycles += CPUTiming.FetchCycles(0x02064cc0u, 5, true);

Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02064d94u);
// sp+108 goes as R1, with R2 = 0x020ffc69, into FUN_020B2B28 for sp+96.
ctx.R2 = 0x020ffc69u;
ctx.R0 = ctx.R13 + 96;
uint tmp_en = ctx.R7;
uint tmp_eo = 0;
uint tmp_ep = tmp_en + tmp_eo;
ctx.N = (int)(tmp_ep) < 0;
ctx.Z = tmp_ep == 0;
ctx.C = tmp_ep < tmp_en;
ctx.V = (((tmp_en ^ tmp_ep) & (tmp_eo ^ tmp_ep)) & 0x80000000) != 0;
ctx.R1 = tmp_ep;

Scheduler.Cycles += CPUTiming.JumpCycles(0x020b2b28u, true);
ctx.R14 = 0x02064cd5u;
Recomp.PushActiveCall(0x02064cd4u);
Funcs.FUN_020B2B28(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding)
{
    if (!Recomp.TryResumeAt(0x02064cd4u)) return;
}
L_02064cd4:
Scheduler.Cycles += CPUTiming.FetchCycles(0x02064cc0u, 3, true);
ctx.R0 = ctx.R13 + 96;

// FUN_020B27D8 is given sp+96. A nonzero result skips straight to 0x02064d56, so the calls that
// use sp+28 run only when it returns 0.
Scheduler.Cycles += CPUTiming.JumpCycles(0x020b27d8u, true);
ctx.R14 = 0x02064cdbu;
Recomp.PushActiveCall(0x02064cdau);
Funcs.FUN_020B27D8(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding)
{
    if (!Recomp.TryResumeAt(0x02064cdau)) return;
}
L_02064cda:
Scheduler.Cycles += CPUTiming.FetchCycles(0x02064cc0u, 2, true);
uint tmp_eq = ctx.R0;
uint tmp_er = 0;
uint tmp_es = tmp_eq - tmp_er;
ctx.N = (int)(tmp_es) < 0;
ctx.Z = tmp_es == 0;
ctx.C = tmp_eq >= tmp_er;
ctx.V = (((tmp_eq ^ tmp_er) & (tmp_eq ^ tmp_es)) & 0x80000000) != 0;
if (ctx.Z == false)
{
Scheduler.Cycles += CPUTiming.JumpCycles(0x02064d56u, true);
goto L_02064d56;
}
Scheduler.Cycles += CPUTiming.FetchCycles(0x02064cc0u, 1, true);
Scheduler.Cycles += CPUTiming.FetchCycles(0x02064ce0u, 4, true);
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02064d98u);
// 0x0219c9f0 is 0x0219c9ac + 68, the same address the loop passes for R4 = 0, and it is called
// with R1 = R2 = 0 as in the loop.
ctx.R0 = 0x0219c9f0u;
ctx.R1 = 0;
uint tmp_et = 0;
ctx.N = (int)(tmp_et) < 0;
ctx.Z = tmp_et == 0;
ctx.R2 = tmp_et;

Scheduler.Cycles += CPUTiming.JumpCycles(0x02032b14u, true);
ctx.R14 = 0x02064ce9u;
Recomp.PushActiveCall(0x02064ce8u);
Funcs.FUN_02032B14(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding)
{
    if (!Recomp.TryResumeAt(0x02064ce8u)) return;
}
L_02064ce8:
Scheduler.Cycles += CPUTiming.FetchCycles(0x02064ce0u, 8, true);
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02064d8cu);
// FUN_02038B3C gets R0 = sp+28, R1 = the word at 0x021a77f0, R2 = sp+108 and R3 = sp+96. The word
// at sp+28 is then loaded as R0 for the next five calls and into R4 for FUN_020A5368.
ctx.R1 = 0x021a77f0u;
ctx.R4 = ctx.R13 + 28;
ctx.R1 = Loads.Word(ctx.R1);
ctx.R0 = ctx.R4;
uint tmp_eu = ctx.R7;
uint tmp_ev = 0;
uint tmp_ew = tmp_eu + tmp_ev;
ctx.N = (int)(tmp_ew) < 0;
ctx.Z = tmp_ew == 0;
ctx.C = tmp_ew < tmp_eu;
ctx.V = (((tmp_eu ^ tmp_ew) & (tmp_ev ^ tmp_ew)) & 0x80000000) != 0;
ctx.R2 = tmp_ew;
ctx.R3 = ctx.R13 + 96;

Scheduler.Cycles += CPUTiming.JumpCycles(0x02038b3cu, true);
ctx.R14 = 0x02064cf9u;
Recomp.PushActiveCall(0x02064cf8u);
Funcs.FUN_02038B3C(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding)
{
    if (!Recomp.TryResumeAt(0x02064cf8u)) return;
}
L_02064cf8:
Scheduler.Cycles += 1;
Scheduler.Cycles += CPUTiming.FetchCycles(0x02064ce0u, 4, true);
Scheduler.Cycles += CPUTiming.FetchCycles(0x02064d00u, 1, true);
// Each FUN_020A5B2C call passes a 12-byte group. R1 and R2 are its first two words, read with one
// two-word load, and R3 points to the third. The groups sit at sp+48 and sp+36.
ctx.R3 = ctx.R13 + 48;
ctx.R0 = Loads.Word(ctx.R13 + 28);
uint tmp_ex = ctx.R3;
uint tmp_ey = tmp_ex;
ctx.R1 = Memory.Read32(tmp_ey);
ctx.R2 = Memory.Read32(tmp_ey + 4);
Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_ey, 2, false);
ctx.R3 = tmp_ex + 8;
Scheduler.Cycles += CPUTiming.JumpCycles(0x020a5b2cu, true);
ctx.R14 = 0x02064d03u;
Recomp.PushActiveCall(0x02064d02u);
Funcs.FUN_020A5B2C(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding)
{
    if (!Recomp.TryResumeAt(0x02064d02u)) return;
}
L_02064d02:
Scheduler.Cycles += 1;
Scheduler.Cycles += CPUTiming.FetchCycles(0x02064d00u, 5, true);
ctx.R3 = ctx.R13 + 36;
ctx.R0 = Loads.Word(ctx.R13 + 28);
uint tmp_ez = ctx.R3;
uint tmp_fa = tmp_ez;
ctx.R1 = Memory.Read32(tmp_fa);
ctx.R2 = Memory.Read32(tmp_fa + 4);
Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_fa, 2, false);
ctx.R3 = tmp_ez + 8;
Scheduler.Cycles += CPUTiming.JumpCycles(0x020a5b2cu, true);
ctx.R14 = 0x02064d0du;
Recomp.PushActiveCall(0x02064d0cu);
Funcs.FUN_020A5B2C(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding)
{
    if (!Recomp.TryResumeAt(0x02064d0cu)) return;
}
L_02064d0c:
Scheduler.Cycles += CPUTiming.FetchCycles(0x02064d00u, 4, true);
ctx.R0 = Loads.Word(ctx.R13 + 28);
// FUN_020A4490 runs twice with the sp+28 word. The first call gets R5, which on this path still
// holds 4100 from the start, and the second gets R6, the halfword from offset 34.
uint tmp_fb = ctx.R5;
uint tmp_fc = 0;
uint tmp_fd = tmp_fb + tmp_fc;
ctx.N = (int)(tmp_fd) < 0;
ctx.Z = tmp_fd == 0;
ctx.C = tmp_fd < tmp_fb;
ctx.V = (((tmp_fb ^ tmp_fd) & (tmp_fc ^ tmp_fd)) & 0x80000000) != 0;
ctx.R1 = tmp_fd;

Scheduler.Cycles += CPUTiming.JumpCycles(0x020a4490u, true);
ctx.R14 = 0x02064d15u;
Recomp.PushActiveCall(0x02064d14u);
Funcs.FUN_020A4490(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding)
{
    if (!Recomp.TryResumeAt(0x02064d14u)) return;
}
L_02064d14:
Scheduler.Cycles += CPUTiming.FetchCycles(0x02064d00u, 4, true);
ctx.R0 = Loads.Word(ctx.R13 + 28);
uint tmp_fe = ctx.R6;
uint tmp_ff = 0;
uint tmp_fg = tmp_fe + tmp_ff;
ctx.N = (int)(tmp_fg) < 0;
ctx.Z = tmp_fg == 0;
ctx.C = tmp_fg < tmp_fe;
ctx.V = (((tmp_fe ^ tmp_fg) & (tmp_ff ^ tmp_fg)) & 0x80000000) != 0;
ctx.R1 = tmp_fg;

Scheduler.Cycles += CPUTiming.JumpCycles(0x020a4490u, true);
ctx.R14 = 0x02064d1du;
Recomp.PushActiveCall(0x02064d1cu);
Funcs.FUN_020A4490(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding)
{
    if (!Recomp.TryResumeAt(0x02064d1cu)) return;
}
L_02064d1c:
Scheduler.Cycles += CPUTiming.FetchCycles(0x02064d00u, 2, true);
Scheduler.Cycles += CPUTiming.FetchCycles(0x02064d20u, 4, true);
ctx.R0 = Loads.Word(ctx.R13 + 28);
// FUN_020A5BA0 gets R1 = 3, R2 = 1 and R3 = 1. N == V after comparing its result with 0 means the
// result is at least 0 as a signed value. Only a negative result calls FUN_020B2CBC with sp+20 and
// 0x020ffff4.
ctx.R1 = 3;
ctx.R2 = 1;
uint tmp_fh = 1;
ctx.N = (int)(tmp_fh) < 0;
ctx.Z = tmp_fh == 0;
ctx.R3 = tmp_fh;

Scheduler.Cycles += CPUTiming.JumpCycles(0x020a5ba0u, true);
ctx.R14 = 0x02064d29u;
Recomp.PushActiveCall(0x02064d28u);
Funcs.FUN_020A5BA0(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding)
{
    if (!Recomp.TryResumeAt(0x02064d28u)) return;
}
L_02064d28:
Scheduler.Cycles += CPUTiming.FetchCycles(0x02064d20u, 2, true);
uint tmp_fi = ctx.R0;
uint tmp_fj = 0;
uint tmp_fk = tmp_fi - tmp_fj;
ctx.N = (int)(tmp_fk) < 0;
ctx.Z = tmp_fk == 0;
ctx.C = tmp_fi >= tmp_fj;
ctx.V = (((tmp_fi ^ tmp_fj) & (tmp_fi ^ tmp_fk)) & 0x80000000) != 0;
if (ctx.N == ctx.V)
{
Scheduler.Cycles += CPUTiming.JumpCycles(0x02064d34u, true);
}
else
{
Scheduler.Cycles += CPUTiming.FetchCycles(0x02064d20u, 4, true);
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02064d9cu);
ctx.R1 = 0x020ffff4u;
ctx.R0 = ctx.R13 + 20;

Scheduler.Cycles += CPUTiming.JumpCycles(0x020b2cbcu, true);
ctx.R14 = 0x02064d35u;
Recomp.PushActiveCall(0x02064d34u);
Funcs.FUN_020B2CBC(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding)
{
    if (!Recomp.TryResumeAt(0x02064d34u)) return;
}
}
L_02064d34:
Scheduler.Cycles += CPUTiming.FetchCycles(0x02064d20u, 5, true);
// R4 held sp+28, so this load replaces the address with the word stored there. That word goes as
// R0, with R1 = 2, to FUN_020A5368, after FUN_02019D10 runs on sp+16 with R1 = 1.
ctx.R4 = Loads.Word(ctx.R4);
ctx.R0 = ctx.R13 + 16;
uint tmp_fl = 1;
ctx.N = (int)(tmp_fl) < 0;
ctx.Z = tmp_fl == 0;
ctx.R1 = tmp_fl;

Scheduler.Cycles += CPUTiming.JumpCycles(0x02019d10u, true);
ctx.R14 = 0x02064d3fu;
Recomp.PushActiveCall(0x02064d3eu);
Funcs.FUN_02019D10(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding)
{
    if (!Recomp.TryResumeAt(0x02064d3eu)) return;
}
L_02064d3e:
Scheduler.Cycles += CPUTiming.FetchCycles(0x02064d20u, 1, true);
Scheduler.Cycles += CPUTiming.FetchCycles(0x02064d40u, 3, true);
uint tmp_fm = ctx.R4;
uint tmp_fn = 0;
uint tmp_fo = tmp_fm + tmp_fn;
ctx.C = tmp_fo < tmp_fm;
ctx.V = (((tmp_fm ^ tmp_fo) & (tmp_fn ^ tmp_fo)) & 0x80000000) != 0;
ctx.R0 = tmp_fo;
uint tmp_fp = 2;
ctx.N = (int)(tmp_fp) < 0;
ctx.Z = tmp_fp == 0;
ctx.R1 = tmp_fp;

Scheduler.Cycles += CPUTiming.JumpCycles(0x020a5368u, true);
ctx.R14 = 0x02064d47u;
Recomp.PushActiveCall(0x02064d46u);
Funcs.FUN_020A5368(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding)
{
    if (!Recomp.TryResumeAt(0x02064d46u)) return;
}
L_02064d46:
Scheduler.Cycles += CPUTiming.FetchCycles(0x02064d40u, 3, true);
// sp+28 goes to FUN_02038B5C, and then FUN_0205C15C runs with R0 = R1 = R2 = 0.
ctx.R0 = ctx.R13 + 28;

Scheduler.Cycles += CPUTiming.JumpCycles(0x02038b5cu, true);
ctx.R14 = 0x02064d4du;
Recomp.PushActiveCall(0x02064d4cu);
Funcs.FUN_02038B5C(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding)
{
    if (!Recomp.TryResumeAt(0x02064d4cu)) return;
}
L_02064d4c:
Scheduler.Cycles += CPUTiming.FetchCycles(0x02064d40u, 5, true);
ctx.R0 = 0;
ctx.R1 = 0;
uint tmp_fq = 0;
ctx.N = (int)(tmp_fq) < 0;
ctx.Z = tmp_fq == 0;
ctx.R2 = tmp_fq;

Scheduler.Cycles += CPUTiming.JumpCycles(0x0205c15cu, true);
ctx.R14 = 0x02064d57u;
Recomp.PushActiveCall(0x02064d56u);
Funcs.FUN_0205C15C(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding)
{
    if (!Recomp.TryResumeAt(0x02064d56u)) return;
}
L_02064d56:
Scheduler.Cycles += CPUTiming.FetchCycles(0x02064d40u, 3, true);
// sp+96 and then sp+108 go to FUN_020B2560, after which the method returns 1. The early exit at
// 0x02064cda also enters here, so both routes through this branch pass both buffers.
ctx.R0 = ctx.R13 + 96;

Scheduler.Cycles += CPUTiming.JumpCycles(0x020b2560u, true);
ctx.R14 = 0x02064d5du;
Recomp.PushActiveCall(0x02064d5cu);
Funcs.FUN_020B2560(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding)
{
    if (!Recomp.TryResumeAt(0x02064d5cu)) return;
}
L_02064d5c:
Scheduler.Cycles += CPUTiming.FetchCycles(0x02064d40u, 2, true);
Scheduler.Cycles += CPUTiming.FetchCycles(0x02064d60u, 1, true);
ctx.R0 = ctx.R13 + 108;

Scheduler.Cycles += CPUTiming.JumpCycles(0x020b2560u, true);
ctx.R14 = 0x02064d63u;
Recomp.PushActiveCall(0x02064d62u);
Funcs.FUN_020B2560(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding)
{
    if (!Recomp.TryResumeAt(0x02064d62u)) return;
}
L_02064d62:
Scheduler.Cycles += CPUTiming.FetchCycles(0x02064d60u, 2, true);
// L_02064d62 returns 1. It is the target when FUN_0206F570 gives 0 and after the shared tail.
uint tmp_fr = 1;
ctx.N = (int)(tmp_fr) < 0;
ctx.Z = tmp_fr == 0;
ctx.R0 = tmp_fr;

Scheduler.Cycles += CPUTiming.JumpCycles(0x02064d68u, true);
goto L_02064d68;
L_02064d66:
Scheduler.Cycles += CPUTiming.FetchCycles(0x02064d60u, 1, true);
// L_02064d66 returns 0. It is reached when FUN_020C2EF8 gives 0, or when the word 448 bytes into
// the R7 block equals 7.
uint tmp_fs = 0;
ctx.N = (int)(tmp_fs) < 0;
ctx.Z = tmp_fs == 0;
ctx.R0 = tmp_fs;
L_02064d68:
            Scheduler.Cycles += 1;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02064d60u, 2, true);
            // The 156-byte frame is freed, then R4-R7 and the saved LR are popped from the five
            // words pushed at entry. R13 ends 20 bytes higher, back where it was on entry.
            ctx.R13 = ctx.R13 + 156;
            uint tmp_ft = ctx.R13;
            uint tmp_fu = tmp_ft;
            ctx.R4 = Memory.Read32(tmp_fu);
            ctx.R5 = Memory.Read32(tmp_fu + 4);
            ctx.R6 = Memory.Read32(tmp_fu + 8);
            ctx.R7 = Memory.Read32(tmp_fu + 12);
            uint tmp_target = Memory.Read32(tmp_fu + 16);
            // The five-word load gets the same sequential discount as the push at entry.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_fu, 5, false);
            ctx.R13 = tmp_ft + 20;
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp_target, (tmp_target & 1) != 0);
            // A target equal to the entry LR with bit 0 cleared is a normal return and skips the
            // dispatch.
            if ((tmp_target & 0xfffffffe) == returnAddress) goto L_return;
            uint tmp_dispatch = tmp_target & 0xfffffffe;
            // Any other target is looked up among this method's branch labels by nested range
            // checks and small switches, which together form a binary search over their addresses.
            // A match resumes inside this method.
            if (tmp_dispatch <= 0x02064bde)
            {
               if (tmp_dispatch <= 0x02064b22)
               {
                  if (tmp_dispatch <= 0x02064b04)
                  {
                     switch(tmp_dispatch){
                        case 0x02064ae0: goto L_02064ae0;
                        case 0x02064af8: goto L_02064af8;
                        case 0x02064b04: goto L_02064b04;
                     }
                  }
                  else
                  {
                     switch(tmp_dispatch){
                        case 0x02064b10: goto L_02064b10;
                        case 0x02064b1e: goto L_02064b1e;
                        case 0x02064b22: goto L_02064b22;
                     }
                  }
               }
               else if (tmp_dispatch <= 0x02064b9a)
               {
                  switch(tmp_dispatch){
                     case 0x02064b38: goto L_02064b38;
                     case 0x02064b56: goto L_02064b56;
                     case 0x02064b9a: goto L_02064b9a;
                  }
               }
               else if (tmp_dispatch <= 0x02064ba2)
               {
                  switch(tmp_dispatch){
                     case 0x02064ba0: goto L_02064ba0;
                     case 0x02064ba2: goto L_02064ba2;
                  }
               }
               else
               {
                  switch(tmp_dispatch){
                     case 0x02064bb6: goto L_02064bb6;
                     case 0x02064bde: goto L_02064bde;
                  }
               }
            }
            else if (tmp_dispatch <= 0x02064c80)
            {
               if (tmp_dispatch <= 0x02064c44)
               {
                  switch(tmp_dispatch){
                     case 0x02064bec: goto L_02064bec;
                     case 0x02064c28: goto L_02064c28;
                     case 0x02064c44: goto L_02064c44;
                  }
               }
               else
               {
                  switch(tmp_dispatch){
                     case 0x02064c52: goto L_02064c52;
                     case 0x02064c72: goto L_02064c72;
                     case 0x02064c80: goto L_02064c80;
                  }
               }
            }
            else if (tmp_dispatch <= 0x02064d34)
            {
               switch(tmp_dispatch){
                  case 0x02064c9e: goto L_02064c9e;
                  case 0x02064cba: goto L_02064cba;
                  case 0x02064d34: goto L_02064d34;
               }
            }
            else if (tmp_dispatch <= 0x02064d62)
            {
               switch(tmp_dispatch){
                  case 0x02064d56: goto L_02064d56;
                  case 0x02064d62: goto L_02064d62;
               }
            }
            else if (tmp_dispatch == 0x02064d66)
            {
               goto L_02064d66;
            }
            else if (tmp_dispatch == 0x02064d68)
            {
               goto L_02064d68;
            }
            // One unsigned subtraction checks both bounds. Since 0x02064ad6 + 714 = 0x02064da0,
            // targets from 0x02064ad6 to 0x02064d9f that match no label throw. Lower addresses
            // wrap to large values and fall through, and the entry 0x02064ad4 itself lies outside
            // the range.
            if ((tmp_target & 0xfffffffe) - 0x02064ad6u < 714u)
            {
                throw Recomp.JumpError("FUN_02064AD4", 0x02064d6au, tmp_target);
            }
            // A target outside this method goes to IndirectJump. TailJump is then given the LR as
            // it was before that jump, together with the entry return address.
            uint tmp_lr = ctx.R14;
            Recomp.IndirectJump(ctx, tmp_target);
            Recomp.TailJump(ctx, tmp_lr, returnAddress);
// The T flag, bit 5 of CPSR, is set from bit 0 of the return address.
L_return:
ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((tmp_target & 1) << 5), 0xFF);
            }
        }
    }
}
