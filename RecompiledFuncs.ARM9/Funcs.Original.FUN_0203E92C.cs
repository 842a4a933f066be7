/*
 * Runs a Thumb routine at 0x203E92C on a RecompContext, keeping registers, N/Z/C/V flags and the
 * scheduler cycle count in step block by block. It takes a value in R0 and an optional pointer in
 * R1. It calls FUN_02075C00 and FUN_020185E8 on the R0 value to set words at +0x14 and +0x24 of
 * the block at the constant 34809040. It then passes the +0x24 count times 24 to FUN_02026998 and
 * keeps the result at +0x48 as an array of 24-byte entries. It fills those entries in a loop from
 * data that FUN_02075BC4 and FUN_0203C8C0 leave in the stack frame. Each call records a resume
 * point, so an unwind can leave mid-way and a later entry can jump back to the label after that
 * call.
 */
using LibRecomp;
using NTRModern.ARM9;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Inputs arrive in R0 and R1, and the caller's return address in R14. R4–R7 are saved on
        /// entry and reloaded at exit, and both paths into the exit set R0 to 0.
        /// </summary>
        public static void FUN_0203E92C(RecompContext ctx)
        {
            NoteEntry(0x203e92cu);
            // Bit 0 is masked so the value can be compared directly with the masked return address
            // popped at exit.
            uint c0203E92C = ctx.R14 & ~1u; // function-start return marker
            // When a resume is pending, the first TakePendingResume that claims its address jumps
            // to the label just after that call. This skips the prologue, so the code after the
            // label works on whatever registers and stack frame are current.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x203e93eu)) goto L0x203e93e;
                if (TakePendingResume(0x203e944u)) goto L0x203e944;
                if (TakePendingResume(0x203e94cu)) goto L0x203e94c;
                if (TakePendingResume(0x203e952u)) goto L0x203e952;
                if (TakePendingResume(0x203e958u)) goto L0x203e958;
                if (TakePendingResume(0x203e962u)) goto L0x203e962;
                if (TakePendingResume(0x203e96eu)) goto L0x203e96e;
                if (TakePendingResume(0x203e986u)) goto L0x203e986;
                if (TakePendingResume(0x203e992u)) goto L0x203e992;
                if (TakePendingResume(0x203e99cu)) goto L0x203e99c;
                if (TakePendingResume(0x203e9a6u)) goto L0x203e9a6;
                if (TakePendingResume(0x203e9a8u)) goto L0x203e9a8;
                if (TakePendingResume(0x203e9b4u)) goto L0x203e9b4;
                if (TakePendingResume(0x203e9c0u)) goto L0x203e9c0;
                if (TakePendingResume(0x203e9ccu)) goto L0x203e9cc;
                if (TakePendingResume(0x203e9e8u)) goto L0x203e9e8;
                if (TakePendingResume(0x203e9f0u)) goto L0x203e9f0;
                if (TakePendingResume(0x203e9f2u)) goto L0x203e9f2;
                if (TakePendingResume(0x203ea10u)) goto L0x203ea10;
                if (TakePendingResume(0x203ea14u)) goto L0x203ea14;
                if (TakePendingResume(0x203ea1au)) goto L0x203ea1a;
                if (TakePendingResume(0x203ea1cu)) goto L0x203ea1c;
                if (TakePendingResume(0x203ea22u)) goto L0x203ea22;
                if (TakePendingResume(0x203ea26u)) goto L0x203ea26;
                if (TakePendingResume(0x203ea28u)) goto L0x203ea28;
                if (TakePendingResume(0x203ea46u)) goto L0x203ea46;
                if (TakePendingResume(0x203ea48u)) goto L0x203ea48;
                if (TakePendingResume(0x203ea50u)) goto L0x203ea50;
            }
            // The cycle counter is charged before the block runs. Once it reaches
            // Scheduler.NextEvent, pending events are handled before the push.
            Scheduler.Cycles += FetchCycles(0x203e920u, 9, true);
            NoteBlock(ctx, 0x203e92cu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x203e92cu);
            // Pushes R4, R5, R6, R7 and R14 as five words at SP−0x14, lowest register at the
            // lowest address, matching the reload order at exit.
            uint r13BeforePush3E92C = ctx.R13;
            uint r13P0203E92C = r13BeforePush3E92C - 0x14u;
            Memory.Write32(r13P0203E92C, ctx.R4);
            Memory.Write32(r13P0203E92C + 0x4u, ctx.R5);
            Memory.Write32(r13P0203E92C + 0x8u, ctx.R6);
            Memory.Write32(r13P0203E92C + 0xCu, ctx.R7);
            Memory.Write32(r13P0203E92C + 0x10u, ctx.R14);
            Scheduler.Cycles -= SequentialSaving(r13P0203E92C, 5, true);
            ctx.R13 = r13BeforePush3E92C - 0x14u;
            // Reserves 0x24 bytes of locals. [SP] holds the R0 input, [SP+4] a per-entry value and
            // [SP+8] a limit. SP+0xC and SP+0x10 are output areas for FUN_02075BC4, SP+0x14 is a
            // buffer handed to FUN_0203C8C0 and FUN_0203E918, and [SP+0x18] is read in one switch
            // case.
            ctx.R13 -= (uint)0x24;
            Scheduler.Cycles += ReadWordCycles(0x203ea54u);
            // R5 holds the block address through the first half. The same constant is reloaded
            // into R0 and later into R7 for the loop.
            ctx.R5 = (uint)34809040;
            ctx.R6 = 0;
            // The R0 input is kept at [SP] because each call below returns in R0, so it is
            // reloaded before every later call that needs it.
            Memory.Write32(ctx.R13, ctx.R0);
            // Moves R1 into R4 as an add of zero, so C and V always come out clear. R4 stays the
            // optional pointer tested after the allocation.
            uint shdSub = ctx.R1;
            uint negS = 0u;
            uint resS = shdSub + negS;
            ctx.N = (int)resS < 0; ctx.Z = resS == 0u;
            ctx.C = resS < shdSub; ctx.V = (int)((shdSub ^ resS) & (negS ^ resS)) < 0;
            ctx.R4 = resS;
            // Clears the word at block+0x10 using R6, which is 0 here.
            Memory.Write32(ctx.R5 + 0x10u, ctx.R6);
            Scheduler.Cycles += JumpCycles(0x2075c00u, true);
            // The return address is the resume label with bit 0 set to mark Thumb state.
            ctx.R14 = 0x203e93f;
            PushActiveCall(0x203e93eu);
            Funcs.FUN_02075C00(ctx);
            PopActiveCall();
            // If an unwind is in progress and TryResumeAt does not claim this return point, the
            // function returns at once, leaving its frame for a later resume.
            if (IsUnwinding && !TryResumeAt(0x203e93eu)) return;
            L0x203e93e:
            Scheduler.Cycles += FetchCycles(0x203e920u, 1, true) + FetchCycles(0x203e940u, 2, true);
            // R1 = 6 is the second argument to FUN_020185E8, and R0 still holds the FUN_02075C00
            // result.
            uint movS = 6u;
            ctx.N = (int)movS < 0; ctx.Z = movS == 0u;
            ctx.R1 = movS;
            Scheduler.Cycles += JumpCycles(0x20185e8u, false);
            ctx.R14 = 0x203e945;
            PushActiveCall(0x203e944u);
            Funcs.FUN_020185E8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x203e944u)) return;
            L0x203e944:
            Scheduler.Cycles += FetchCycles(0x203e940u, 3, true);
            // Stores the result minus one at block+0x14. For example, a result of 3 stores 2,
            // while a result of 0 gives 0xFFFFFFFF with N set, and the fall-through then
            // overwrites it with 0.
            uint shdSub2 = ctx.R0;
            uint negS2 = 1u;
            uint resS2 = shdSub2 - negS2;
            ctx.N = (int)resS2 < 0; ctx.Z = resS2 == 0u;
            ctx.C = shdSub2 >= negS2; ctx.V = (int)((shdSub2 ^ negS2) & (shdSub2 ^ resS2)) < 0;
            ctx.R0 = resS2;
            Memory.Write32(ctx.R5 + 0x14u, ctx.R0);
            if (!ctx.N)
            {
                Scheduler.Cycles += JumpCycles(0x203e94cu, true);
                goto L0x203e94c;
            }
            Scheduler.Cycles += FetchCycles(0x203e940u, 1, true);
            Memory.Write32(ctx.R5 + 0x14u, ctx.R6);
            L0x203e94c:
            Scheduler.Cycles += FetchCycles(0x203e940u, 3, true);
            // Reloads the R0 input from [SP] for the second FUN_02075C00 call.
            ctx.R0 = Loads.Word(ctx.R13);
            Scheduler.Cycles += JumpCycles(0x2075c00u, true);
            ctx.R14 = 0x203e953;
            PushActiveCall(0x203e952u);
            Funcs.FUN_02075C00(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x203e952u)) return;
            L0x203e952:
            Scheduler.Cycles += FetchCycles(0x203e940u, 3, true);
            uint movS2 = 6u;
            ctx.N = (int)movS2 < 0; ctx.Z = movS2 == 0u;
            ctx.R1 = movS2;
            Scheduler.Cycles += JumpCycles(0x20185e8u, false);
            ctx.R14 = 0x203e959;
            PushActiveCall(0x203e958u);
            Funcs.FUN_020185E8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x203e958u)) return;
            L0x203e958:
            Scheduler.Cycles += FetchCycles(0x203e940u, 2, true);
            // Compares R1 after FUN_020185E8 against zero. When it is 0, the increment path below
            // is skipped entirely.
            uint sub = ctx.R1;
            uint neg = 0u;
            uint res = sub - neg;
            ctx.N = (int)res < 0; ctx.Z = res == 0u;
            ctx.C = sub >= neg; ctx.V = (int)((sub ^ neg) & (sub ^ res)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x203e96eu, true);
                goto L0x203e96e;
            }
            Scheduler.Cycles += FetchCycles(0x203e940u, 2, true) + FetchCycles(0x203e960u, 1, true);
            ctx.R0 = Loads.Word(ctx.R13);
            Scheduler.Cycles += JumpCycles(0x2075c00u, true);
            ctx.R14 = 0x203e963;
            PushActiveCall(0x203e962u);
            Funcs.FUN_02075C00(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x203e962u)) return;
            L0x203e962:
            Scheduler.Cycles += FetchCycles(0x203e960u, 2, true);
            // Signed compare against 6, branching on less-or-equal. For example, 7 falls through
            // and increments block+0x14, while 6 or 0xFFFFFFFF (−1) skip it.
            uint cmp = ctx.R0;
            var r6_2 = (uint)6;
            uint resCmp = cmp - r6_2;
            ctx.N = (int)resCmp < 0; ctx.Z = resCmp == 0u;
            ctx.C = cmp >= r6_2; ctx.V = (int)((cmp ^ r6_2) & (cmp ^ resCmp)) < 0;
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += JumpCycles(0x203e96eu, true);
                goto L0x203e96e;
            }
            Scheduler.Cycles += FetchCycles(0x203e960u, 4, true);
            Scheduler.Cycles += ReadWordCycles(0x203ea54u);
            ctx.R0 = (uint)34809040;
            // Adds one to the word at block+0x14, updating only C and V.
            ctx.R1 = Loads.Word(ctx.R0 + 0x14u);
            uint loadR1 = ctx.R1;
            uint incR1 = 1u;
            uint valR1 = loadR1 + incR1;
            ctx.C = valR1 < loadR1; ctx.V = (int)((loadR1 ^ valR1) & (incR1 ^ valR1)) < 0;
            ctx.R1 = valR1;
            Memory.Write32(ctx.R0 + 0x14u, ctx.R1);
            L0x203e96e:
            Scheduler.Cycles += FetchCycles(0x203e960u, 9, true) + FetchCycles(0x203e980u, 3, true);
            Scheduler.Cycles += ReadWordCycles(0x203ea58u);
            // Writes 89, 16 and 0 to three fixed addresses in turn. The third store also resets R6
            // to 0 through a flag-setting move.
            ctx.R0 = (uint)35276904;
            ctx.R1 = (uint)89;
            Memory.Write32(ctx.R0, ctx.R1);
            Scheduler.Cycles += ReadWordCycles(0x203ea5cu);
            ctx.R0 = (uint)35276856;
            ctx.R1 = 16u;
            Memory.Write32(ctx.R0, ctx.R1);
            Scheduler.Cycles += ReadWordCycles(0x203ea60u);
            ctx.R0 = (uint)35276832;
            var r6_3 = 0u;
            ctx.N = (int)r6_3 < 0; ctx.Z = r6_3 == 0u;
            ctx.R6 = r6_3;
            Memory.Write32(ctx.R0, ctx.R6);
            // A fourth FUN_02075C00 call on the R0 input gives the entry count.
            ctx.R0 = Loads.Word(ctx.R13);
            Scheduler.Cycles += JumpCycles(0x2075c00u, true);
            ctx.R14 = 0x203e987;
            PushActiveCall(0x203e986u);
            Funcs.FUN_02075C00(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x203e986u)) return;
            L0x203e986:
            Scheduler.Cycles += FetchCycles(0x203e980u, 4, true);
            Scheduler.Cycles += ReadWordCycles(0x203ea54u);
            ctx.R5 = (uint)34809040;
            // The count is stored at block+0x24 before the zero test. The loop later rereads it
            // there on every pass.
            var r0_0002 = ctx.R0;
            ctx.Z = r0_0002 == 0u;
            Memory.Write32(ctx.R5 + 0x24u, ctx.R0);
            if (!ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x203e992u, true);
                goto L0x203e992;
            }
            Scheduler.Cycles += FetchCycles(0x203e980u, 2, true);
            // With a zero count, R0 becomes R6 + 0, which is 0, and the function goes straight to
            // the exit without calling FUN_02026998.
            uint r6_0003 = ctx.R6;
            var r0_0004 = 0u;
            uint resR = r6_0003 + r0_0004;
            ctx.N = (int)resR < 0; ctx.Z = resR == 0u;
            ctx.C = resR < r6_0003; ctx.V = (int)((r6_0003 ^ resR) & (r0_0004 ^ resR)) < 0;
            ctx.R0 = resR;
            Scheduler.Cycles += JumpCycles(0x203ea50u, true);
            goto L0x203ea50;
            L0x203e992:
            Scheduler.Cycles += FetchCycles(0x203e980u, 5, true);
            // The byte size is count × 24, wrapping modulo 2^32. For example, a count of 3 gives
            // 72, and that size is passed to FUN_02026998 in R0.
            var r1 = 24u;
            uint mul = ctx.R0 * r1;
            ctx.R1 = mul;
            uint r1_0005 = ctx.R1;
            var imm1 = 0u;
            uint size = r1_0005 + imm1;
            ctx.N = (int)size < 0; ctx.Z = size == 0u;
            ctx.C = size < r1_0005; ctx.V = (int)((r1_0005 ^ size) & (imm1 ^ size)) < 0;
            ctx.R0 = size;
            Scheduler.Cycles += JumpCycles(0x2026998u, true);
            ctx.R14 = 0x203e99d;
            PushActiveCall(0x203e99cu);
            Funcs.FUN_02026998(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x203e99cu)) return;
            L0x203e99c:
            Scheduler.Cycles += FetchCycles(0x203e980u, 2, true) + FetchCycles(0x203e9a0u, 1, true);
            // The FUN_02026998 result is kept at block+0x48 and reread as the entry array base
            // wherever an entry is written.
            Memory.Write32(ctx.R5 + 0x48u, ctx.R0);
            // R4, copied from R1 at entry, selects the limit source. If it is non-zero the word it
            // points to is loaded, and if it is zero the value 1 is used.
            var r0_0006 = ctx.R4;
            ctx.Z = r0_0006 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x203e9a6u, true);
                goto L0x203e9a6;
            }
            Scheduler.Cycles += FetchCycles(0x203e9a0u, 2, true);
            ctx.R0 = Loads.Word(ctx.R4);
            Scheduler.Cycles += JumpCycles(0x203e9a8u, true);
            goto L0x203e9a8;
            L0x203e9a6:
            Scheduler.Cycles += FetchCycles(0x203e9a0u, 1, true);
            ctx.R0 = 1u;
            L0x203e9a8:
            Scheduler.Cycles += FetchCycles(0x203e9a0u, 6, true);
            // [SP+8] gets that value plus one. For example, a null R4 gives 2 and a pointer to 2
            // gives 3.
            ctx.R0 = ctx.R0 + 1u;
            // Loop state: R5 counts every pass, R6 counts entries written, and R7 holds the block
            // address. Control enters at the loop test, so a stored count of 0 runs no pass.
            ctx.R5 = 0;
            ctx.R6 = 0;
            Memory.Write32(ctx.R13 + 0x8u, ctx.R0);
            Scheduler.Cycles += ReadWordCycles(0x203ea54u);
            ctx.R7 = (uint)34809040;
            Scheduler.Cycles += JumpCycles(0x203ea48u, true);
            goto L0x203ea48;
            L0x203e9b4:
            Scheduler.Cycles += FetchCycles(0x203e9a0u, 6, true);
            // The loop head handles scheduler events each pass, so long runs still let events
            // fire.
            NoteBlock(ctx, 0x203e9b4u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x203e9b4u);
            // FUN_02075BC4 receives the R0 input, the pass index R5, and the addresses SP+0x10 and
            // SP+0xC in R2 and R3.
            ctx.R0 = Loads.Word(ctx.R13);
            var r0_0008 = ctx.R5;
            var imm2 = 0u;
            uint andR = r0_0008 + imm2;
            ctx.N = (int)andR < 0; ctx.Z = andR == 0u;
            ctx.C = andR < r0_0008; ctx.V = (int)((r0_0008 ^ andR) & (imm2 ^ andR)) < 0;
            ctx.R1 = andR;
            ctx.R2 = ctx.R13 + 0x10u;
            ctx.R3 = ctx.R13 + 0xCu;
            Scheduler.Cycles += JumpCycles(0x2075bc4u, true);
            ctx.R14 = 0x203e9c1;
            PushActiveCall(0x203e9c0u);
            Funcs.FUN_02075BC4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x203e9c0u)) return;
            L0x203e9c0:
            Scheduler.Cycles += FetchCycles(0x203e9c0u, 3, true);
            // A zero word at [SP+0x10] skips the entry. R5 still advances but R6 does not, so no
            // array slot is used.
            ctx.R1 = Loads.Word(ctx.R13 + 0x10u);
            uint r1_0009 = ctx.R1;
            var imm3 = 0u;
            uint sub2 = r1_0009 - imm3;
            ctx.N = (int)sub2 < 0; ctx.Z = sub2 == 0u;
            ctx.C = r1_0009 >= imm3; ctx.V = (int)((r1_0009 ^ imm3) & (r1_0009 ^ sub2)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x203ea46u, true);
                goto L0x203ea46;
            }
            Scheduler.Cycles += FetchCycles(0x203e9c0u, 3, true);
            // Passes the SP+0x14 buffer to FUN_0203C8C0 before the entry is filled.
            ctx.R0 = ctx.R13 + 0x14u;
            Scheduler.Cycles += JumpCycles(0x203c8c0u, true);
            ctx.R14 = 0x203e9cd;
            PushActiveCall(0x203e9ccu);
            Funcs.FUN_0203C8C0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x203e9ccu)) return;
            L0x203e9cc:
            Scheduler.Cycles += FetchCycles(0x203e9c0u, 10, true) + FetchCycles(0x203e9e0u, 1, true);
            // R4 becomes the byte offset of entry R6. For example, R6 = 2 gives 48.
            ctx.R0 = 24u;
            ctx.R4 = ctx.R6;
            uint mul2 = ctx.R0 * ctx.R4;
            ctx.R4 = mul2;
            ctx.R0 = ctx.R13 + 0xCu;
            // The byte at SP+0x16 (offset 0xA from the SP+0xC area) is stored as the entry's first
            // word.
            ctx.R1 = Memory.Read8(ctx.R0 + 0xAu);
            ctx.R0 = Loads.Word(ctx.R7 + 0x48u);
            Memory.Write32(ctx.R0 + ctx.R4, ctx.R1);
            ctx.R0 = ctx.R13 + 0xCu;
            ctx.R0 = Memory.Read8(ctx.R0 + 0xAu);
            // That byte is reread and values 4 and 5 are swapped in the first word: 4 is stored as
            // 5 and 5 as 4. Any other value stays as written.
            uint tmp13 = ctx.R0 - 4u;
            ctx.Z = tmp13 == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x203e9e8u, true);
                goto L0x203e9e8;
            }
            Scheduler.Cycles += FetchCycles(0x203e9e0u, 3, true);
            ctx.R1 = Loads.Word(ctx.R7 + 0x48u);
            ctx.R0 = 5u;
            Scheduler.Cycles += JumpCycles(0x203e9f0u, true);
            goto L0x203e9f0;
            L0x203e9e8:
            Scheduler.Cycles += FetchCycles(0x203e9e0u, 2, true);
            var tmp10 = ctx.R0 - 5u;
            ctx.Z = tmp10 == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x203e9f2u, true);
                goto L0x203e9f2;
            }
            Scheduler.Cycles += FetchCycles(0x203e9e0u, 2, true);
            ctx.R1 = Loads.Word(ctx.R7 + 0x48u);
            ctx.R0 = 4u;
            L0x203e9f0:
            Scheduler.Cycles += FetchCycles(0x203e9e0u, 1, true);
            Memory.Write32(ctx.R1 + ctx.R4, ctx.R0);
            L0x203e9f2:
            Scheduler.Cycles += FetchCycles(0x203e9e0u, 7, true);
            // Entry +4 gets the word FUN_02075BC4 left at [SP+0x10].
            ctx.R1 = Loads.Word(ctx.R7 + 0x48u);
            ctx.R0 = Loads.Word(ctx.R13 + 0x10u);
            ctx.R1 = ctx.R1 + ctx.R4;
            Memory.Write32(ctx.R1 + 0x4u, ctx.R0);
            // An unsigned limit above 3 skips the switch, leaving [SP+4] holding whatever it held
            // before. For example, a limit of 4 skips the switch, while 2 or 3 go through it.
            ctx.R0 = Loads.Word(ctx.R13 + 0x8u);
            uint r0_0010 = ctx.R0;
            var r1_0011 = 3u;
            uint resR2 = r0_0010 - r1_0011;
            ctx.Z = resR2 == 0u;
            ctx.C = r0_0010 >= r1_0011;
            if (ctx.C && !ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x203ea28u, true);
                goto L0x203ea28;
            }
            Scheduler.Cycles += FetchCycles(0x203ea00u, 6, true);
            uint r0_0012 = ctx.R0;
            var imm4 = 0u;
            uint add2 = r0_0012 + imm4;
            ctx.V = (int)((r0_0012 ^ add2) & (imm4 ^ add2)) < 0;
            ctx.R0 = add2;
            // Reads byte R0 of a table at 0x203EA0C in emulated memory. That byte is the forward
            // offset of the case code from 0x203EA0E.
            ctx.R0 = ctx.R0 + 0x203ea06u;
            ctx.R0 = Memory.Read8(ctx.R0 + 0x6u);
            ctx.R0 = ctx.R0 << 16;
            // The shift-by-16 pair sign-extends the low halfword, and a byte value passes through
            // unchanged.
            var tmp13_0013 = (uint)((int)ctx.R0 >> 16);
            ctx.N = (int)tmp13_0013 < 0;
            ctx.Z = tmp13_0013 == 0u;
            ctx.C = (ctx.R0 & 0x8000u) != 0u;
            ctx.R0 = tmp13_0013;
            var tst = 0x203ea0eu + ctx.R0;
            Scheduler.Cycles += JumpCycles(tst, true);
            var bhi1 = tst & ~1u;
            if (bhi1 == 0x203ea10u) goto L0x203ea10;
            if (bhi1 == 0x203ea14u) goto L0x203ea14;
            if (bhi1 == 0x203ea1cu) goto L0x203ea1c;
            if (bhi1 == 0x203ea22u) goto L0x203ea22;
            // Any target other than the four case labels raises SwitchError instead of jumping.
            throw SwitchError("FUN_0203E92C", 0x203ea0au, tst);
            L0x203ea10:
            Scheduler.Cycles += FetchCycles(0x203ea00u, 2, true);
            // One case takes the word at [SP+0x18].
            ctx.R0 = Loads.Word(ctx.R13 + 0x18u);
            Scheduler.Cycles += JumpCycles(0x203ea26u, true);
            goto L0x203ea26;
            L0x203ea14:
            Scheduler.Cycles += FetchCycles(0x203ea00u, 3, true);
            // One case passes the SP+0x14 buffer to FUN_0203E918 and uses its R0 result.
            ctx.R0 = ctx.R13 + 0x14u;
            Scheduler.Cycles += JumpCycles(0x203e918u, true);
            ctx.R14 = 0x203ea1b;
            PushActiveCall(0x203ea1au);
            Funcs.FUN_0203E918(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x203ea1au)) return;
            L0x203ea1a:
            Scheduler.Cycles += FetchCycles(0x203ea00u, 1, true);
            Scheduler.Cycles += JumpCycles(0x203ea26u, true);
            goto L0x203ea26;
            L0x203ea1c:
            Scheduler.Cycles += FetchCycles(0x203ea00u, 2, true) + FetchCycles(0x203ea20u, 1, true);
            // One case takes the byte at SP+0xC.
            ctx.R0 = ctx.R13 + 0xCu;
            ctx.R0 = Memory.Read8(ctx.R0);
            Scheduler.Cycles += JumpCycles(0x203ea26u, true);
            goto L0x203ea26;
            L0x203ea22:
            Scheduler.Cycles += FetchCycles(0x203ea20u, 2, true);
            // One case yields 0xFFFFFFFF.
            ctx.R0 = 0u;
            ctx.R0 = ~ctx.R0;
            L0x203ea26:
            Scheduler.Cycles += FetchCycles(0x203ea20u, 1, true);
            // The chosen case result becomes the per-entry value at [SP+4].
            Memory.Write32(ctx.R13 + 0x4u, ctx.R0);
            L0x203ea28:
            Scheduler.Cycles += FetchCycles(0x203ea20u, 12, true) + FetchCycles(0x203ea40u, 3, true);
            // Finishes the entry and advances R6. Entry +8 gets [SP+4], +0x10 gets 0, +0x11 gets
            // the low byte of R5, and +0x12 gets the low halfword of R5.
            ctx.R0 = Loads.Word(ctx.R7 + 0x48u);
            ctx.R6 = ctx.R6 + 1u;
            ctx.R1 = ctx.R0 + ctx.R4;
            ctx.R0 = Loads.Word(ctx.R13 + 0x4u);
            Memory.Write32(ctx.R1 + 0x8u, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R7 + 0x48u);
            ctx.R0 = ctx.R0 + ctx.R4;
            Memory.Write8(ctx.R0 + 0x11u, (byte)ctx.R5);
            ctx.R0 = Loads.Word(ctx.R7 + 0x48u);
            ctx.R1 = ctx.R0 + ctx.R4;
            ctx.R0 = 0u;
            Memory.Write8(ctx.R1 + 0x10u, (byte)ctx.R0);
            ctx.R0 = Loads.Word(ctx.R7 + 0x48u);
            ctx.R0 = ctx.R0 + ctx.R4;
            Memory.Write16(ctx.R0 + 0x12u, (ushort)ctx.R5);
            L0x203ea46:
            Scheduler.Cycles += FetchCycles(0x203ea40u, 1, true);
            // R5 advances on every pass, whether or not an entry was written.
            ctx.R5 = ctx.R5 + 1u;
            L0x203ea48:
            Scheduler.Cycles += FetchCycles(0x203ea40u, 3, true);
            // The count is reread from block+0x24. The loop repeats while R6 < count as a signed
            // comparison, tested with N ≠ V.
            ctx.R0 = Loads.Word(ctx.R7 + 0x24u);
            uint r6_0014 = ctx.R6;
            uint r0_0015 = ctx.R0;
            uint resCmp2 = r6_0014 - r0_0015;
            ctx.N = (int)resCmp2 < 0;
            ctx.C = r6_0014 >= r0_0015; ctx.V = (int)((r6_0014 ^ r0_0015) & (r6_0014 ^ resCmp2)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += JumpCycles(0x203e9b4u, true);
                goto L0x203e9b4;
            }
            Scheduler.Cycles += FetchCycles(0x203ea40u, 1, true);
            // After the loop, the returned R0 is 0.
            var r0_0016 = 0u;
            ctx.N = (int)r0_0016 < 0; ctx.Z = r0_0016 == 0u;
            ctx.R0 = r0_0016;
            L0x203ea50:
            Scheduler.Cycles += 1L + FetchCycles(0x203ea40u, 2, true);
            // Drops the locals, reloads R4–R7 and the saved R14 in push order, then moves SP past
            // the five words.
            ctx.R13 = ctx.R13 + 0x24u;
            var r13_0017 = ctx.R13;
            var r13__ = r13_0017;
            ctx.R4 = Memory.Read32(r13__);
            ctx.R5 = Memory.Read32(r13__ + 0x4u);
            ctx.R6 = Memory.Read32(r13__ + 0x8u);
            ctx.R7 = Memory.Read32(r13__ + 0xCu);
            var r15 = Memory.Read32(r13__ + 0x10u);
            Scheduler.Cycles -= SequentialSaving(r13__, 5, false);
            ctx.R13 = r13_0017 + 0x14u;
            Scheduler.Cycles += JumpCycles(r15, (r15 & 1u) != 0u);
            // A popped address equal to the one captured at entry is the normal return, which only
            // restores the Thumb state bit.
            if ((r15 & ~1u) == c0203E92C)
            {
                goto L0x203ea54;
            }
            // A popped address matching a label inside this function continues there.
            var bhi2 = r15 & ~1u;
            if (bhi2 == 0x203e94cu) goto L0x203e94c;
            if (bhi2 == 0x203e96eu) goto L0x203e96e;
            if (bhi2 == 0x203e992u) goto L0x203e992;
            if (bhi2 == 0x203e9a6u) goto L0x203e9a6;
            if (bhi2 == 0x203e9a8u) goto L0x203e9a8;
            if (bhi2 == 0x203e9b4u) goto L0x203e9b4;
            if (bhi2 == 0x203e9e8u) goto L0x203e9e8;
            if (bhi2 == 0x203e9f0u) goto L0x203e9f0;
            if (bhi2 == 0x203e9f2u) goto L0x203e9f2;
            if (bhi2 == 0x203ea10u) goto L0x203ea10;
            if (bhi2 == 0x203ea14u) goto L0x203ea14;
            if (bhi2 == 0x203ea1cu) goto L0x203ea1c;
            if (bhi2 == 0x203ea22u) goto L0x203ea22;
            if (bhi2 == 0x203ea26u) goto L0x203ea26;
            if (bhi2 == 0x203ea28u) goto L0x203ea28;
            if (bhi2 == 0x203ea46u) goto L0x203ea46;
            if (bhi2 == 0x203ea48u) goto L0x203ea48;
            if (bhi2 == 0x203ea50u) goto L0x203ea50;
            // The unsigned subtraction limits this check to 0x203E92E–0x203EA63. An address in
            // that range with no matching label raises JumpError, while addresses below it wrap
            // high and are not caught here.
            if ((r15 & ~1u) - 0x203e92eu < 0x136u)
            {
                throw JumpError("FUN_0203E92C", 0x203ea52u, r15);
            }
            // Any other address goes through IndirectJump. TailJump then gets the R14 captured
            // before that jump together with the entry-time return address.
            var retAddr = ctx.R14;
            IndirectJump(ctx, r15);
            TailJump(ctx, retAddr, c0203E92C);
            L0x203ea54: ;
            // Sets CPSR bit 5, the Thumb state bit, from bit 0 of the popped address.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (r15 & 1u) << 5, 255);
        }
    }
}
