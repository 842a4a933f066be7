/*
 * Runs one ARM9 routine over a shared RecompContext. It saves R3–R9 and R14 in a 32-byte frame,
 * takes three extra arguments from the caller's stack, and calls four routines in turn. Between
 * the calls it writes two sets of four words starting at 0x04000350 and fills a record at R6 with
 * zeros and values scaled by R7, where R7 equal to 0x1000 skips the scaling. Each call is wrapped
 * in PushActiveCall/PopActiveCall and followed by a label, so an unwinding scheduler can leave
 * early and a later entry with a pending resume can continue after the matching call.
 */
using System;
using System.Runtime.CompilerServices;

using static NTRModern.ARM9.Scheduler;
using static NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Stores;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020011A4(LibRecomp.RecompContext ctx)
        {
            NoteEntry(0x020011A4u);
            // Entry return address with bit 0 cleared; the epilogue compares the popped return
            // address against it to choose between a plain return and a jump elsewhere.
            uint lr = ctx.R14 & 0xFFFFFFFEu;
            // A pending resume skips the prologue, so the registers and the stack frame must
            // already hold what the earlier run left there; each address checked is the return
            // point of one call below.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x020011C8u)) goto LAB_020011C8;
                if (TakePendingResume(0x02001248u)) goto LAB_02001248;
                if (TakePendingResume(0x02001288u)) goto LAB_02001288;
                if (TakePendingResume(0x020012E4u)) goto LAB_020012E4;
            }

            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020011A0u, 7) +
                    LibRecomp.ARM9.CPUTiming.FetchCycles(0x020011C0u, 2);
                NoteBlock(ctx, 0x020011A4u);
                // Lets the scheduler handle events that have come due before the block's body
                // runs.
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    HandleEvents(ctx, 0x020011A4u);
                }
                // Saves R3–R9 and R14 at ascending addresses, the layout the epilogue reads back;
                // after the adjustment the caller's three stack arguments sit at SP+32, SP+36 and
                // SP+40.
                uint oldSp = ctx.R13;
                uint newSp = oldSp - 32;
                Write32(newSp, ctx.R3);
                Write32(newSp + 4, ctx.R4);
                Write32(newSp + 8, ctx.R5);
                Write32(newSp + 12, ctx.R6);
                Write32(newSp + 16, ctx.R7);
                Write32(newSp + 20, ctx.R8);
                Write32(newSp + 24, ctx.R9);
                Write32(newSp + 28, ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(newSp, 8, true);
                ctx.R13 = oldSp - 32;
                // Swaps R0 and R1 through R4, so R1 carries the caller's R0; R9 and R8 keep the
                // caller's R2 and R3 for the later blocks.
                ctx.R4 = ctx.R0;
                ctx.R0 = ctx.R1;
                ctx.R1 = ctx.R4;
                ctx.R9 = ctx.R2;
                ctx.R8 = ctx.R3;
                // R7 is the second stack argument (the scale tested against 0x1000) and R6 the
                // third, the base of the record filled in below.
                ctx.R7 = Word(ctx.R13 + 36);
                ctx.R6 = Word(ctx.R13 + 40);
                NTRModern.ARM9.Scheduler.Cycles += 2; ctx.R14 = 0x020011C8u; PushActiveCall(0x020011C8u); Funcs.FUN_01FF8F20(ctx); PopActiveCall();
                // If the callee is unwinding and the scheduler cannot resume here, the routine
                // returns with its frame still on the stack.
                if (IsUnwinding && !TryResumeAt(0x020011C8u)) return;
            }
LAB_020011C8:
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020011C0u, 6) +
                    LibRecomp.ARM9.CPUTiming.FetchCycles(0x020011E0u, 8) +
                    LibRecomp.ARM9.CPUTiming.FetchCycles(0x02001200u, 8) +
                    LibRecomp.ARM9.CPUTiming.FetchCycles(0x02001220u, 8) +
                    LibRecomp.ARM9.CPUTiming.FetchCycles(0x02001240u, 2);
                // Writes 0, 0x1000, R8 minus the first stack argument, and 0 to the four words
                // from 0x04000350; R5 keeps the first call's result from R0.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020012ECu); ctx.R3 = 0x04000350u; ctx.R2 = 0x00000000u; Write32(ctx.R3, ctx.R2);
                ctx.R2 = 0x00001000u;
                ctx.R1 = Word(ctx.R13 + 32);
                Write32(ctx.R3 + 4, ctx.R2);
                ctx.R2 = ctx.R8 - ctx.R1;
                Write32(ctx.R3 + 8, ctx.R2);
                ctx.R1 = 0x00000000u;
                ctx.R5 = ctx.R0;
                Write32(ctx.R3 + 12, ctx.R1);
                {
                    // Sets NZCV from R7 − 0x1000, but only Z is read: the four conditional lines
                    // below run only when R7 is not 0x1000, otherwise R5 stays unchanged.
                    uint op1 = (uint)ctx.R7;
                    uint op2 = (uint)0x00001000;
                    uint result = op1 - op2;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = op1 >= op2;
                    ctx.V = ((op1 ^ op2) & (op1 ^ result)) >> 31 != 0;
                }
                // Together these give R5 × R7 / 4096 rounded toward zero, since the shift pair
                // adds 0xFFF only to a negative product before the arithmetic shift by 12.
                // Example: R5 = 0x3000, R7 = 0x800 gives 0x1800000, then 0x1800; a product of −1
                // becomes 0xFFE, then 0.
                if(!ctx.Z)
                ctx.R1 = ctx.R5 * ctx.R7;
                // R4 serves as the zero for the record words; offsets 0, 40 and 56 are filled by
                // later blocks, and offset 44 gets −R7.
                ctx.R4 = 0x00000000u;
                Write32(ctx.R6 + 4, ctx.R4);
                if(!ctx.Z)
                ctx.R0 = (uint)((int)ctx.R1 >> 11);
                Write32(ctx.R6 + 8, ctx.R4);
                if(!ctx.Z)
                ctx.R0 = ctx.R1 + (ctx.R0 >> 20);
                Write32(ctx.R6 + 12, ctx.R4);
                if(!ctx.Z)
                ctx.R5 = (uint)((int)ctx.R0 >> 12);
                Write32(ctx.R6 + 16, ctx.R4);
                Write32(ctx.R6 + 20, ctx.R5);
                Write32(ctx.R6 + 24, ctx.R4);
                Write32(ctx.R6 + 28, ctx.R4);
                Write32(ctx.R6 + 32, ctx.R4);
                Write32(ctx.R6 + 36, ctx.R4);
                ctx.R0 = 0x00000000u - ctx.R7;
                Write32(ctx.R6 + 44, ctx.R0);
                Write32(ctx.R6 + 48, ctx.R4);
                Write32(ctx.R6 + 52, ctx.R4);
                Write32(ctx.R6 + 60, ctx.R4);
                // When scaling ran, R0 and R1 hold its intermediate values; at R7 = 0x1000, R0 is
                // the first call's result and R1 is 0.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02001528u, true); ctx.R14 = 0x02001248u; PushActiveCall(0x02001248u); Funcs.FUN_02001528(ctx); PopActiveCall();// BL at 0x02001244
                if (IsUnwinding && !TryResumeAt(0x02001248u)) return;
            }
LAB_02001248:
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02001240u, 6) +
                    LibRecomp.ARM9.CPUTiming.FetchCycles(0x02001260u, 1);
                // Writes R4, R5, R9 (the caller's R2) and R4 again to the four words at
                // 0x04000350, the middle pair through one paired store.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020012ECu); ctx.R2 = 0x04000350u; ctx.R12 = ctx.R4;
                Write32(ctx.R2, ctx.R12);
                {
                    uint addr = ctx.R2 + 4; Write32(addr, ctx.R5); Write32(addr + 4, ctx.R9);
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr, 2, true); ;
                }
                Write32(ctx.R2 + 12, ctx.R12);
                {
                    // Same test again: at exactly 0x1000 the 64-bit scaling and its call are
                    // skipped, and R0/R1 from FUN_02001528 flow straight on.
                    uint op1 = (uint)ctx.R7;
                    uint op2 = (uint)0x00001000;
                    uint result = op1 - op2;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = op1 >= op2;
                    ctx.V = ((op1 ^ op2) & (op1 ^ result)) >> 31 != 0;
                }
                if(!ctx.Z)
                goto LAB_020012A0;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02001288u, false);
                goto LAB_02001288;
LAB_020012A0:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02001260u, 7) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02001280u, 2);
                // Multiplies the 64-bit R1:R0 by R7 sign-extended and keeps the low 64 bits,
                // adding the two cross terms into the high word. Example: R1:R0 = 0:0x10 and R7 =
                // −1 give low 0xFFFFFFF0 and high 0xF + 0xFFFFFFF0 = 0xFFFFFFFF, which is −16.
                ctx.R2 = (uint)((int)ctx.R7 >> 31); ;
                ulong tmpResult = (ulong)ctx.R0 * (ulong)ctx.R7;
                ctx.R5 = (uint)tmpResult;
                ctx.R3 = (uint)(tmpResult >> 32); ;
                uint tmp = ctx.R0 * ctx.R2 + ctx.R3; ;
                ctx.R3 = tmp; ;
                tmp = ctx.R1 * ctx.R7 + ctx.R3;
                ctx.R3 = tmp; ;
                ctx.R0 = ctx.R5;
                ctx.R1 = ctx.R3;
                // Passes the product in R1:R0 and 0x1000 in R2, with R3 taken from R4.
                ctx.R3 = ctx.R4;
                ctx.R2 = 0x00001000u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020183D0u, false); ctx.R14 = 0x02001288u; PushActiveCall(0x02001288u); Funcs.static_0_020183D0(ctx); PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02001288u)) return;
            }
LAB_02001288:
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02001280u, 6) +
                    LibRecomp.ARM9.CPUTiming.FetchCycles(0x020012A0u, 8) +
                    LibRecomp.ARM9.CPUTiming.FetchCycles(0x020012C0u, 8) +
                    LibRecomp.ARM9.CPUTiming.FetchCycles(0x020012E0u, 1);
                // R4 is the first stack argument and R8 still the caller's R3; R5 becomes their
                // sum and R2 twice R8.
                ctx.R4 = Word(ctx.R13 + 32);
                ctx.R2 = ctx.R8 << 1;
                ctx.R5 = ctx.R4 + ctx.R8;
                ctx.R3 = (uint)((int)ctx.R5 >> 31); ;
                // R7:R8 is R1:R0 times R5 sign-extended, keeping the low 64 bits.
                ulong tmpResult = (ulong)ctx.R0 * (ulong)ctx.R5;
                ctx.R8 = (uint)tmpResult;
                ctx.R7 = (uint)(tmpResult >> 32); ;
                uint tmp = ctx.R0 * ctx.R3 + ctx.R7; ;
                ctx.R7 = tmp; ;
                // Signed 64-bit product of 2×R8 and the first stack argument, with the low word in
                // R4 and the high word in R3.
                tmpResult = (ulong)(int)ctx.R2 * (ulong)(int)ctx.R4;
                ctx.R4 = (uint)tmpResult;
                ctx.R3 = (uint)(tmpResult >> 32); ;
                tmp = ctx.R1 * ctx.R5 + ctx.R7; ;
                ctx.R7 = tmp; ;
                {
                    // Adds 2^31 to the R7:R8 product with carry, so R7 becomes that product
                    // divided by 2^32 and rounded to nearest; only R7 is kept, at offset 40.
                    // Example: 0x1_80000000 plus 0x80000000 leaves R7 = 2.
                    uint addr = ctx.R8;
                    uint val = (uint)0x80000000;
                    uint result = addr + val;
                    ctx.C = result < addr;
                    ctx.R2 = result;
                    ctx.R7 = ctx.R7 + (uint)(ctx.C ? 1 : 0);
                }
                {
                    // Adds 0x800 with carry; the next two lines then take bits 12–43, the product
                    // divided by 4096 rounded to nearest, as a 32-bit R3.
                    uint addr = ctx.R4;
                    uint val = (uint)0x800;
                    uint result = addr + val;
                    ctx.C = result < addr;
                    ctx.R4 = result;
                    ctx.R2 = ctx.R3 + (uint)(ctx.C ? 1 : 0);
                }
                ctx.R3 = ctx.R4 >> 12;
                ctx.R3 = ctx.R3 | (ctx.R2 << 20); ;
                // Again R1:R0 times R3 sign-extended, with the low word in R5 and the high word in
                // R4.
                tmpResult = (ulong)ctx.R0 * (ulong)ctx.R3;
                ctx.R5 = (uint)tmpResult;
                ctx.R4 = (uint)(tmpResult >> 32); ;
                ctx.R2 = (uint)((int)ctx.R3 >> 31); ;
                tmp = ctx.R0 * ctx.R2 + ctx.R4; ;
                ctx.R4 = tmp; ;
                tmp = ctx.R1 * ctx.R3 + ctx.R4; ;
                ctx.R4 = tmp; ;
                {
                    // Of the flags set here, only C is read, as the rounding carry added into R4
                    // two lines later, so R0 there is the high word rounded the same way as R7.
                    uint op1 = ctx.R5;
                    uint op2 = (uint)0x80000000;
                    uint result = op1 + op2;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = result < op1;
                    ctx.V = ((op1 ^ result) & (op2 ^ result)) >> 31 != 0;
                    ctx.R0 = result;
                }
                Write32(ctx.R6 + 40, ctx.R7);
                ctx.R0 = ctx.R4 + (uint)(ctx.C ? 1 : 0); ;
                // The second rounded high word goes to offset 56 and also stays in R0 for
                // FUN_01FF8F2C.
                Write32(ctx.R6 + 56, ctx.R0);
                NTRModern.ARM9.Scheduler.Cycles += 2; ctx.R14 = 0x020012E4u; PushActiveCall(0x020012E4u); Funcs.FUN_01FF8F2C(ctx); PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020012E4u)) return;
            }
LAB_020012E4:
            {
                NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020012E0u, 2);
                // The last call's result fills offset 0 of the record.
                Write32(ctx.R6, ctx.R0);
                {
                    // Reloads R3–R9 from the frame; the saved R14 is read as the return target and
                    // SP moves back up by 32.
                    uint addr = ctx.R13;
                    uint tmpAddr = addr;
                    ctx.R3 = Read32(tmpAddr); ;
                    ctx.R4 = Read32(tmpAddr + 4); ;
                    ctx.R5 = Read32(tmpAddr + 8); ;
                    ctx.R6 = Read32(tmpAddr + 12); ;
                    ctx.R7 = Read32(tmpAddr + 16); ;
                    ctx.R8 = Read32(tmpAddr + 20); ;
                    ctx.R9 = Read32(tmpAddr + 24); ;
                    {
                        uint tmp = Read32(tmpAddr + 28);
                        NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(tmpAddr, 8, false);
                        ctx.R13 = addr + (uint)32;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(tmp, (tmp & 1) != 0);
                        // A different target takes the one label reachable by address directly;
                        // any other address from 0x020011A6 through 0x020012EF throws, and the
                        // unsigned subtraction wraps lower addresses out of that range. Anything
                        // else runs as an indirect jump followed by a tail jump.
                        if ((tmp & 0xFFFFFFFE) != lr)
                        {
                            if((tmp & 0xFFFFFFFE) == 0x02001288)
                            goto LAB_02001288;
                            if((uint)((tmp & 0xFFFFFFFE) - 0x020011A6) < (uint)0x14A)
                            throw LibRecomp.ARM9.Recomp.JumpError("FUN_020011A4", 0x020012E8u, tmp);
                            uint jumpRetAddr = ctx.R14;
                            LibRecomp.ARM9.Recomp.IndirectJump(ctx, tmp);
                            LibRecomp.ARM9.Recomp.TailJump(ctx, jumpRetAddr, lr);
                        }
                        // Bit 5 of CPSR is set from bit 0 of the return address. The 0xFF mask
                        // allows only the low byte to change.
                        ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | (tmp & 1u) << 5, 0xFFu);
                    }
                }
            }
        }
    }
}
