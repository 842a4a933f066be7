/*
 * Emulates one ARM7 routine on a RecompContext: it runs a retry loop around FUN_027E2F00, checks
 * and clears per-index bits in two halfword masks under R10, then runs one of several finishing
 * call sequences before popping its saved registers and returning. Code flows through numbered
 * labels, and each outgoing call is bracketed by PushActiveCall/PopActiveCall with R14 set to the
 * label that follows. A pending resume sends entry straight to the matching label, and an
 * unwinding call that cannot resume ends the method early. Scheduler.Cycles is charged per block,
 * and events are serviced at the block heads that compare it with NextEvent.
 */
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;
using static RecompiledFuncs.ARM7.Funcs;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void static_2_027E40FC(RecompContext ctx)
        {
            Recomp.NoteEntry(41828604u);
            // Entry return address with bit 0 cleared; the epilogue compares the popped R14
            // against it to tell a normal return from an internal jump.
            uint _lr = ctx.R14 & 4294967294u;

            // On resume, each stored address sends control to the label where execution continues;
            // addresses not listed here fall through to a normal start at _L0.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(41828620u)) goto _L1;
                if (Recomp.TakePendingResume(41828648u)) goto _L2;
                if (Recomp.TakePendingResume(41828660u)) goto _L3;
                if (Recomp.TakePendingResume(41828664u)) goto _L4;
                if (Recomp.TakePendingResume(41828724u)) goto _L5;
                if (Recomp.TakePendingResume(41828744u)) goto _L6;
                if (Recomp.TakePendingResume(41828748u)) goto _L7;
                if (Recomp.TakePendingResume(41828752u)) goto _L8;
                if (Recomp.TakePendingResume(41828780u)) goto _L9;
                if (Recomp.TakePendingResume(41828796u)) goto _L10;
                if (Recomp.TakePendingResume(41828800u)) goto _L11;
                if (Recomp.TakePendingResume(41828804u)) goto _L12;
                if (Recomp.TakePendingResume(41828820u)) goto _L13;
                if (Recomp.TakePendingResume(41828840u)) goto _L14;
                if (Recomp.TakePendingResume(41828876u)) goto _L15;
                if (Recomp.TakePendingResume(41828880u)) goto _L16;
                if (Recomp.TakePendingResume(41828884u)) goto _L17;
                if (Recomp.TakePendingResume(41828900u)) goto _L18;
            }

        // Loop head: the call gets R0=R11, R1=R4, R2=R7; R9 counts the attempts and is advanced at
        // _L2.
        _L0:
            Scheduler.Cycles += 16u;
            Recomp.NoteBlock(ctx, 41828604u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 41828604u);
            }
            ctx.R0 = ctx.R11;
            ctx.R1 = ctx.R4;
            ctx.R2 = ctx.R7;
            Scheduler.Cycles += 22u;
            ctx.R14 = 41828620;
            Recomp.PushActiveCall(41828620u);
            FUN_027E2F00(ctx);
            Recomp.PopActiveCall();
            // If an unwind is under way and this address cannot take it over, return now and leave
            // the rest of the routine undone; otherwise continue at _L1.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41828620u)) { return; }

        _L1:
            Scheduler.Cycles += 14u;
            // Reads the halfword at offset 4 of whatever structure FUN_027E2F00 returned in R0;
            // its value picks the branch below.
            ctx.R0 = Loads.Halfword(ctx.R0 + 4u);
            // cmp r0, #0
            {
              uint _l = ctx.R0;
              uint _r = 0u;
              uint _res = _l - _r;
              ctx.N = (int)(_res) < 0;
              ctx.Z = (_res) == 0u;
              ctx.C = _l >= _r;
              ctx.V = (((_l ^ _r) & (_l ^ _res)) >> 31) != 0u;
            }
            // A value of 0 skips the retry counter; taken branches are charged 22 cycles against 8
            // for falling through.
            if (ctx.Z)
            {
                Scheduler.Cycles += 22u;
                goto _L3;
            }
            Scheduler.Cycles += 8u;
            // cmp r0, #7
            ctx.Z = (ctx.R0 - 7u) == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += 22u;
            }
            else
            {
                Scheduler.Cycles += 8u;
                // cmp r0, #12
                {
                  uint _l = ctx.R0;
                  uint _r = 12u;
                  uint _res = _l - _r;
                  ctx.N = (int)(_res) < 0;
                  ctx.Z = (_res) == 0u;
                  ctx.C = _l >= _r;
                  ctx.V = (((_l ^ _r) & (_l ^ _res)) >> 31) != 0u;
                }
                // Values 7 and 12 both fall into _L2 to count a retry; any other nonzero value
                // goes straight to _L3. For example, 5 gives Z clear on both compares and jumps to
                // _L3.
                if (!(ctx.Z))
                {
                    Scheduler.Cycles += 22u;
                    goto _L3;
                }
            }

        _L2:
            Scheduler.Cycles += 12u;
            // add r9, r9, #1
            {
              uint _a = ctx.R9;
              uint _b = 1u;
              uint _result = _a + _b;
              ctx.R9 = _result;
            }
            // cmp r9, #2
            {
              uint _l = ctx.R9;
              uint _r = 2u;
              uint _res = _l - _r;
              ctx.N = (int)(_res) < 0;
              ctx.Z = (_res) == 0u;
              ctx.C = _l >= _r;
              ctx.V = (((_l ^ _r) & (_l ^ _res)) >> 31) != 0u;
            }
            // N != V is signed less-than, so the loop repeats while R9 < 2 after the increment; if
            // R9 enters as 0, FUN_027E2F00 runs at most twice.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += 22u;
                goto _L0;
            }

        _L3:
            Scheduler.Cycles += 4u;
            Scheduler.Cycles += 4u;
            ctx.R14 = 41828664;
            Recomp.PushActiveCall(41828664u);
            FUN_037FE584(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41828664u)) { return; }

        // Tests the halfword at R10+386 (R2+130, with R2=R10+256) against R5 shifted left by the
        // low byte of R8, as the ARM shifter does for register shift amounts.
        _L4:
            Scheduler.Cycles += 20u;
            // add r2, r10, #256
            ctx.R2 = unchecked(ctx.R10 + 256u);
            ctx.R3 = Loads.Halfword(ctx.R2 + 130u);
            uint _tmp16 = ctx.R3 & Shifter.LSL(ctx.R5, ctx.R8 & 255u);
            ctx.N = (int)(_tmp16) < 0;
            ctx.Z = (_tmp16) == 0u;
            ctx.C = Shifter.LSLCarry(ctx.R5, ctx.R8 & 255u, ctx.C);
            // Bits already clear skip the update and go to _L7, which makes only the FUN_037FE598
            // call before advancing R8.
            if (ctx.Z)
            {
                Scheduler.Cycles += 22u;
                goto _L7;
            }
            // Clears the tested bits in two halfwords: the mask is inverted, then the shift pair
            // keeps its low 16 bits. With R5=1 and R8=3 the mask is 8, the kept value 0xFFF7, and
            // bit 3 is cleared at R10+386 and at R10+134.
            Scheduler.Cycles += 104u;
            // mvn r1, r5, lsl r8
            ctx.R1 = ~(Shifter.LSL(ctx.R5, ctx.R8 & 255u));
            // lsl r1, r1, #16
            ctx.R1 = ctx.R1 << 16;
            // and r3, r3, r1, lsr #16
            ctx.R3 = ctx.R3 & (ctx.R1 >> 16);
            Memory.Write16(ctx.R2 + 130u, (ushort)ctx.R3);
            ctx.R2 = Loads.Halfword(ctx.R10 + 134u);
            // and r1, r2, r1, lsr #16
            ctx.R1 = ctx.R2 & (ctx.R1 >> 16);
            Memory.Write16(ctx.R10 + 134u, (ushort)ctx.R1);
            // add r1, r10, r8, lsl #3
            ctx.R1 = unchecked(ctx.R10 + Shifter.LSL(ctx.R8, 3u));
            Memory.Write32(ctx.R1 + 1848u, (uint)ctx.R6);
            Memory.Write32(ctx.R1 + 1852u, (uint)ctx.R6);
            Scheduler.Cycles += 4u;
            ctx.R14 = 41828724;
            Recomp.PushActiveCall(41828724u);
            FUN_037FE598(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41828724u)) { return; }

        _L5:
            Scheduler.Cycles += 20u;
            // Shifting left then right by 16 keeps only the low 16 bits of R8, so 0x12345 becomes
            // 0x2345; R2 passes the current stack pointer.
            ctx.R0 = ctx.R8 << 16;
            // mov r1, r0, lsr #16
            ctx.R1 = ctx.R0 >> 16;
            ctx.R2 = ctx.R13;
            ctx.R0 = 1u;
            Scheduler.Cycles += 22u;
            ctx.R14 = 41828744;
            Recomp.PushActiveCall(41828744u);
            FUN_027E56E4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41828744u)) { return; }

        // The bit-clearing path has already made its FUN_037FE598 call, so it skips _L7 and goes
        // to the counter.
        _L6:
            Scheduler.Cycles += 4u;
            Scheduler.Cycles += 22u;
            goto _L8;

        _L7:
            Scheduler.Cycles += 4u;
            Scheduler.Cycles += 4u;
            ctx.R14 = 41828752;
            Recomp.PushActiveCall(41828752u);
            FUN_037FE598(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41828752u)) { return; }

        _L8:
            Scheduler.Cycles += 12u;
            // add r8, r8, #1
            {
              uint _a = ctx.R8;
              uint _b = 1u;
              uint _result = _a + _b;
              ctx.R8 = _result;
            }
            // cmp r8, #16
            {
              uint _l = ctx.R8;
              uint _r = 16u;
              uint _res = _l - _r;
              ctx.N = (int)(_res) < 0;
              ctx.Z = (_res) == 0u;
              ctx.C = _l >= _r;
              ctx.V = (((_l ^ _r) & (_l ^ _res)) >> 31) != 0u;
            }
            // While R8 (signed) is below 16 after incrementing, control hands over to
            // static_2_027E40C4 through TailJump with the saved R14 and this routine's entry
            // return address, and this method returns without reaching its epilogue.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += 22u;
                {
                    uint __jt = ctx.R14;
                    static_2_027E40C4(ctx);
                    Recomp.TailJump(ctx, __jt, _lr);
                    return;
                }
            }
            // Reached once R8 reaches 16; R4 keeps SP+8 because _L12 passes it again as R0.
            Scheduler.Cycles += 16u;
            ctx.R4 = unchecked(ctx.R13 + 8u);
            ctx.R1 = 1u;
            ctx.R0 = ctx.R4;
            Scheduler.Cycles += 22u;
            ctx.R14 = 41828780;
            Recomp.PushActiveCall(41828780u);
            FUN_027E2CB0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41828780u)) { return; }

        _L9:
            Scheduler.Cycles += 14u;
            // A zero halfword at offset 4 of the returned structure takes the _L12 path; nonzero
            // passes R0=0 to FUN_027E4238.
            ctx.R1 = Loads.Halfword(ctx.R0 + 4u);
            // cmp r1, #0
            {
              uint _l = ctx.R1;
              uint _r = 0u;
              uint _res = _l - _r;
              ctx.N = (int)(_res) < 0;
              ctx.Z = (_res) == 0u;
              ctx.C = _l >= _r;
              ctx.V = (((_l ^ _r) & (_l ^ _res)) >> 31) != 0u;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += 22u;
                goto _L12;
            }
            Scheduler.Cycles += 4u;
            ctx.R0 = 0u;

        // Shared exit call: R0 holds either 0 or the word loaded at _L13, and both paths then pop
        // the frame through _L18.
        _L10:
            Scheduler.Cycles += 4u;
            Recomp.NoteBlock(ctx, 41828796u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 41828796u);
            }
            Scheduler.Cycles += 22u;
            ctx.R14 = 41828800;
            Recomp.PushActiveCall(41828800u);
            FUN_027E4238(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41828800u)) { return; }

        _L11:
            Scheduler.Cycles += 4u;
            Scheduler.Cycles += 22u;
            goto _L18;

        _L12:
            Scheduler.Cycles += 44u;
            // Stores R6 and R7 as halfwords at R10+194 and R10+0 before the FUN_027E379C check;
            // _L14 later overwrites R10+0 with 2.
            Memory.Write16(ctx.R10 + 194u, (ushort)ctx.R6);
            Memory.Write16(ctx.R10, (ushort)ctx.R7);
            ctx.R0 = ctx.R4;
            Scheduler.Cycles += 22u;
            ctx.R14 = 41828820;
            Recomp.PushActiveCall(41828820u);
            FUN_027E379C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41828820u)) { return; }

        _L13:
            Scheduler.Cycles += 14u;
            ctx.R1 = Loads.Halfword(ctx.R0 + 4u);
            // cmp r1, #0
            {
              uint _l = ctx.R1;
              uint _r = 0u;
              uint _res = _l - _r;
              ctx.N = (int)(_res) < 0;
              ctx.Z = (_res) == 0u;
              ctx.C = _l >= _r;
              ctx.V = (((_l ^ _r) & (_l ^ _res)) >> 31) != 0u;
            }
            // Nonzero means FUN_027E379C's result reports a value, so R0 is loaded from a fixed
            // word and control rejoins the FUN_027E4238 exit at _L10.
            if (ctx.Z)
            {
                Scheduler.Cycles += 22u;
            }
            else
            {
                Scheduler.Cycles += 10u;
                ctx.R0 = Loads.Word(41828916u);
                Scheduler.Cycles += 22u;
                goto _L10;
            }
        // Stores 2 at R10+0, R6 as a word at R10+408 and as a halfword at R10+406, then calls
        // FUN_037FE878 with R0=R10+412, R1=R6 and R2=80.
        _L14:
            Scheduler.Cycles += 78u;
            ctx.R0 = 2u;
            Memory.Write16(ctx.R10, (ushort)ctx.R0);
            Memory.Write32(ctx.R10 + 408u, (uint)ctx.R6);
            // add r0, r10, #256
            ctx.R0 = unchecked(ctx.R10 + 256u);
            ctx.R1 = ctx.R6;
            Memory.Write16(ctx.R0 + 150u, (ushort)ctx.R6);
            // add r0, r10, #412
            ctx.R0 = unchecked(ctx.R10 + 412u);
            ctx.R2 = 80u;
            Scheduler.Cycles += 4u;
            ctx.R14 = 41828876;
            Recomp.PushActiveCall(41828876u);
            FUN_037FE878(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41828876u)) { return; }

        _L15:
            Scheduler.Cycles += 4u;
            Scheduler.Cycles += 22u;
            ctx.R14 = 41828880;
            Recomp.PushActiveCall(41828880u);
            FUN_027E1730(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41828880u)) { return; }

        _L16:
            Scheduler.Cycles += 4u;
            Scheduler.Cycles += 4u;
            ctx.R14 = 41828884;
            Recomp.PushActiveCall(41828884u);
            FUN_038050B8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41828884u)) { return; }

        _L17:
            Scheduler.Cycles += 44u;
            // mov r1, #9
            ctx.R1 = 9u;
            // R0 here is whatever FUN_038050B8 returned; 9 and R6 go into its first two halfwords
            // before the FUN_0380506C call.
            Memory.Write16(ctx.R0, (ushort)ctx.R1);
            Memory.Write16(ctx.R0 + 2u, (ushort)ctx.R6);
            Scheduler.Cycles += 4u;
            ctx.R14 = 41828900;
            Recomp.PushActiveCall(41828900u);
            FUN_0380506C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41828900u)) { return; }

        // Epilogue: releases the 520-byte local frame, then pops ten words into R3 through R11 and
        // R14.
        _L18:
            Scheduler.Cycles += 14u;
            // add r13, r13, #520
            ctx.R13 = unchecked(ctx.R13 + 520u);
            var _base = ctx.R13;
            var _addr = _base;
            ctx.R3 = Memory.Read32(_addr);
            ctx.R4 = Memory.Read32(_addr + 4u);
            ctx.R5 = Memory.Read32(_addr + 8u);
            ctx.R6 = Memory.Read32(_addr + 12u);
            ctx.R7 = Memory.Read32(_addr + 16u);
            ctx.R8 = Memory.Read32(_addr + 20u);
            ctx.R9 = Memory.Read32(_addr + 24u);
            ctx.R10 = Memory.Read32(_addr + 28u);
            ctx.R11 = Memory.Read32(_addr + 32u);
            ctx.R14 = Memory.Read32(_addr + 36u);
            // The charge for the ten-word pop is reduced by the sequential-access amount CPUTiming
            // computes for _addr.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 10);
            ctx.R13 = _base + 40u;
            uint _g0 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(_g0, (_g0 & 1u) != 0u);
            // A return to the entry caller ends at _L19; any other target is treated as a jump
            // inside or out of this routine.
            if ((_g0 & 4294967294u) == _lr)
                goto _L19;
            switch (_g0 & 4294967294u)
            {
                case 41828648u: goto _L2;
                case 41828660u: goto _L3;
                case 41828748u: goto _L7;
                case 41828752u: goto _L8;
                case 41828796u: goto _L10;
                case 41828804u: goto _L12;
                case 41828840u: goto _L14;
                case 41828900u: goto _L18;
                // A target inside this routine's address range that is not a known label throws
                // JumpError; a target outside it runs through IndirectJump and then TailJump.
                default:
                    if ((_g0 & 4294967294u) >= 41828606u && (_g0 & 4294967294u) <= 41828911u)
                        throw Recomp.JumpError("static_2_027E40FC", 41828908u, _g0);
                    uint _g1 = ctx.R14;
                    LibRecomp.ARM7.Recomp.IndirectJump(ctx, _g0);
                    Recomp.TailJump(ctx, _g1, _lr);
                    break;
            }

        _L19:
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 0xFF);
        }
    }
}
