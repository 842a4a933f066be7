/*
 * Runs the ARM9 routine at 0x0202022C on the shared RecompContext with a base address in R0, which
 * it keeps in R5. When bit 1 of the word at offset 44 is clear, it makes no calls and just
 * restores R4 to R6 and returns. Otherwise, while the word at offset 64 is non-zero, it repeats a
 * sequence. That sequence is: FUN_02004984, then FUN_02020190 with R0 = base and R1 = 1, then
 * FUN_02004998 with the value FUN_02004984 returned. Once that word reads zero, it calls
 * FUN_02005508 with the word at offset 76 and a one-bit mask built from offset 72. Call sites
 * double as resume labels, and the epilogue can jump back into the loop or the final call
 * depending on the popped return address.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.Shifter;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;
using static RecompiledFuncs.ARM9.Funcs;
using static NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            public static void FUN_0202022C(RecompContext ctx) {
                Recomp.NoteEntry(0x0202022C);
                uint __returnAddrMasked = ctx.R14 & ~(uint)1; // captured for TailJump "bx lr" identification

                // Resumption points
                if (Recomp.HasPendingResume) {
                    // There are six resume labels: the four after calls, plus 0x02020240 and
                    // 0x0202025A, which are loop and exit targets the epilogue can also jump to.
                    if (Recomp.TakePendingResume(0x02020240)) goto resume_02020240;
                    if (Recomp.TakePendingResume(0x02020244)) goto resume_02020244;
                    if (Recomp.TakePendingResume(0x0202024E)) goto resume_0202024E;
                    if (Recomp.TakePendingResume(0x02020254)) goto resume_02020254;
                    if (Recomp.TakePendingResume(0x0202025A)) goto resume_0202025A;
                    if (Recomp.TakePendingResume(0x0202026A)) goto resume_0202026A;
                }

                Scheduler.Cycles += FetchCycles(0x02020220, 6, true);

                Recomp.NoteBlock(ctx, 0x0202022C);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0202022C);
                uint var__sp_quick = ctx.R13;
                // R4, R5, R6 and R14 land at SP-16, SP-12, SP-8 and SP-4, the order the epilogue
                // reads them back. SP drops by 16 only after the stores.
                uint r13_275 = var__sp_quick - 16;
                Write32(r13_275, ctx.R4);
                Write32(r13_275 + 4, ctx.R5);
                Write32(r13_275 + 8, ctx.R6);
                Write32(r13_275 + 12, ctx.R14);
                Scheduler.Cycles -= SequentialSaving(r13_275, 4, true);
                ctx.R13 -= 16;
                uint var_quick2__val_2 = ctx.R0;
                uint var_quick2__val2_2 = 0;
                uint var_quick2__rd_2 = var_quick2__val_2 + var_quick2__val2_2;
                ctx.V = (int)((var_quick2__val_2 ^ var_quick2__rd_2) & (var_quick2__val2_2 ^ var_quick2__rd_2)) < 0;
                // The base address is kept in R5 so offsets 64, 72 and 76 can still be read after
                // the calls.
                ctx.R5 = var_quick2__rd_2;
                ctx.R0 = Word((ctx.R5 + 44));
                // This is the same bit-1 test as a sign mask: R0 becomes 0 or 0xFFFFFFFF, and C
                // gets bit 0 of the word. A zero result skips everything and goes to the epilogue.
                ctx.R0 = ctx.R0 << 30;
                uint var__load__t = (uint)((int)ctx.R0 >> 31);
                ctx.N = (int)(var__load__t) < 0;
                ctx.Z = var__load__t == 0;
                ctx.C = (ctx.R0 & 0x40000000) != 0;
                ctx.R0 = var__load__t;
                if (ctx.Z) { Scheduler.Cycles += JumpCycles(0x0202026A, true); goto resume_0202026A; }
                Scheduler.Cycles += FetchCycles(0x02020220, 3, true);
                ctx.R0 = Word((ctx.R5 + 64));
                uint var_quick2__val_3 = ctx.R0;
                uint var_quick2__val2_3 = 0;
                // Comparing with zero sets Z when the word at offset 64 is zero, sets C and clears
                // V; N is not updated. A zero word skips the loop and goes directly to the
                // FUN_02005508 call.
                uint var_quick2__rd_3 = var_quick2__val_3 - var_quick2__val2_3;
                ctx.Z = var_quick2__rd_3 == 0;
                ctx.C = var_quick2__val_3 >= var_quick2__val2_3;
                ctx.V = (int)((var_quick2__val_3 ^ var_quick2__val2_3) & (var_quick2__val_3 ^ var_quick2__rd_3)) < 0;
                if (ctx.Z) { Scheduler.Cycles += JumpCycles(0x0202025A, true); goto resume_0202025A; }
                Scheduler.Cycles += FetchCycles(0x02020220, 1, true);
                uint var_quick2__val = 1;
                ctx.N = (int)var_quick2__val < 0;
                ctx.Z = var_quick2__val == 0;
                // R6 = 1 is set once, before the loop, and copied into R1 on every pass.
                ctx.R6 = var_quick2__val;
            // This is the loop head. An event check runs here on each pass, so scheduler events
            // get a chance to run between iterations.
            resume_02020240:
                Scheduler.Cycles += FetchCycles(0x02020240, 2, true);
                Recomp.NoteBlock(ctx, 0x02020240);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02020240);
                Scheduler.Cycles += JumpCycles(0x02004984, false);
                ctx.R14 = 0x02020245;
                Recomp.PushActiveCall(0x02020244);
                FUN_02004984(ctx);
                Recomp.PopActiveCall();
		if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02020244)) return;
            resume_02020244:
                Scheduler.Cycles += FetchCycles(0x02020240, 5, true);
                // R4 keeps the value FUN_02004984 left in R0 so it can be passed to FUN_02004998
                // once FUN_02020190 has run with R0 = base and R1 = R6.
                ctx.R4 = ctx.R0;
                ctx.R0 = ctx.R5;
                uint var_quick2__val_4 = ctx.R6;
                uint var_quick2__val2 = 0;
                uint var_quick2__rd = var_quick2__val_4 + var_quick2__val2;
                ctx.N = (int)var_quick2__rd < 0;
                ctx.Z = var_quick2__rd == 0;
                ctx.C = var_quick2__rd < var_quick2__val_4;
                ctx.V = (int)((var_quick2__val_4 ^ var_quick2__rd) & (var_quick2__val2 ^ var_quick2__rd)) < 0;
                ctx.R1 = var_quick2__rd;
                Scheduler.Cycles += JumpCycles(0x02020190, true);
                ctx.R14 = 0x0202024F;
                Recomp.PushActiveCall(0x0202024E);
                FUN_02020190(ctx);
                Recomp.PopActiveCall();
		if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202024E)) return;
            resume_0202024E:
                Scheduler.Cycles += FetchCycles(0x02020240, 3, true);
                uint var_quick2__val_5 = ctx.R4;
                uint var_quick2__val2_4 = 0;
                uint var_quick2__rd_4 = var_quick2__val_5 + var_quick2__val2_4;
                ctx.N = (int)var_quick2__rd_4 < 0;
                ctx.Z = var_quick2__rd_4 == 0;
                ctx.C = var_quick2__rd_4 < var_quick2__val_5;
                ctx.V = (int)((var_quick2__val_5 ^ var_quick2__rd_4) & (var_quick2__val2_4 ^ var_quick2__rd_4)) < 0;
                // Adding zero copies R4 into R0 and sets N and Z from it while clearing C and V.
                ctx.R0 = var_quick2__rd_4;
                Scheduler.Cycles += JumpCycles(0x02004998, false);
                ctx.R14 = 0x02020255;
                Recomp.PushActiveCall(0x02020254);
                FUN_02004998(ctx);
                Recomp.PopActiveCall();
		if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02020254)) return;
            resume_02020254:
                Scheduler.Cycles += FetchCycles(0x02020240, 3, true);
                // The word at offset 64 is read again after the three calls. This method does not
                // write it, so the loop ends only once a read returns zero. A non-zero value sends
                // control back to 0x02020240.
                ctx.R0 = Word((ctx.R5 + 64));
                uint var_quick2__val_6 = ctx.R0;
                uint var_quick2__val2_5 = 0;
                uint var_quick2__rd_5 = var_quick2__val_6 - var_quick2__val2_5;
                ctx.N = (int)var_quick2__rd_5 < 0;
                ctx.Z = var_quick2__rd_5 == 0;
                ctx.C = var_quick2__val_6 >= var_quick2__val2_5;
                ctx.V = (int)((var_quick2__val_6 ^ var_quick2__val2_5) & (var_quick2__val_6 ^ var_quick2__rd_5)) < 0;
                if (!ctx.Z) { Scheduler.Cycles += JumpCycles(0x02020240, true); goto resume_02020240; }
            // This point is reached both from the loop exit and from the early zero check.
            resume_0202025A:
                Scheduler.Cycles += 1 + FetchCycles(0x02020240, 3, true) + FetchCycles(0x02020260, 5, true);
                // R2 becomes 1 shifted left by the low byte of the word at offset 72; for example,
                // 3 gives 8. C follows the shifter carry.
                ctx.R3 = Word((ctx.R5 + 72));
                ctx.R2 = 1;
                uint var__lshift_quickv__input = ctx.R2;
                uint var__lshift_quickv__shift = (ctx.R3 & 0xff);
                ctx.R2 = LSL(var__lshift_quickv__input, var__lshift_quickv__shift);
                ctx.C = LSLCarry(var__lshift_quickv__input, var__lshift_quickv__shift, ctx.C);
                // FUN_02005508 receives R0 = word at offset 76, R1 = 0, R2 = mask and R3 = 0.
                ctx.R0 = Word((ctx.R5 + 76));
                ctx.R1 = 0;
                uint var_quick2__val_7 = 0;
                ctx.N = (int)var_quick2__val_7 < 0;
                ctx.Z = var_quick2__val_7 == 0;
                ctx.R3 = var_quick2__val_7;
                Scheduler.Cycles += JumpCycles(0x02005508, true);
                ctx.R14 = 0x0202026B;
                Recomp.PushActiveCall(0x0202026A);
                FUN_02005508(ctx);
                Recomp.PopActiveCall();
		if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202026A)) return;
            resume_0202026A:
                uint var3__ret;
                // Four words are popped: R4, R5, R6 and the return address.
                while (true) {
                    Scheduler.Cycles += 1 + FetchCycles(0x02020260, 1, true);
                    uint var3_var_sp_quick = ctx.R13;
                    ctx.R4 = Read32(var3_var_sp_quick);
                    ctx.R5 = Read32(var3_var_sp_quick + 4);
                    ctx.R6 = Read32(var3_var_sp_quick + 8);
                    var3__ret = Read32(var3_var_sp_quick + 12);
                    Scheduler.Cycles -= SequentialSaving(var3_var_sp_quick, 4, false);
                    ctx.R13 = var3_var_sp_quick + 16;
                    Scheduler.Cycles += JumpCycles(var3__ret, (var3__ret & 1) != 0);
                    // If the return address differs from the caller's masked R14, it is checked
                    // further. 0x02020240 re-enters the loop, 0x0202025A re-enters the final call,
                    // and 0x0202026A reruns the pop. Any other address inside the routine throws
                    // JumpError. An outside address goes through IndirectJump and then TailJump.
                    if ((var3__ret & ~(uint)1) != __returnAddrMasked) {
                        if ((var3__ret & ~(uint)1) == 0x02020240) goto resume_02020240;
                        if ((var3__ret & ~(uint)1) == 0x0202025A) goto resume_0202025A;
                        if ((var3__ret & ~(uint)1) == 0x0202026A) continue;
                        if ((var3__ret & ~(uint)1) >= 0x0202022E && (var3__ret & ~(uint)1) <= 0x0202026B) { throw Recomp.JumpError("FUN_0202022C", 0x0202026A, var3__ret); }
                        uint var3__savedReturn = ctx.R14; Recomp.IndirectJump(ctx, var3__ret); Recomp.TailJump(ctx, var3__savedReturn, __returnAddrMasked);
                    }
                    break;
                }
                // Sets CPSR bit 5, the Thumb state bit, from bit 0 of the return address and keeps
                // the other bits.
                ctx.WriteCPSR((ctx.CPSR & ~(uint)32) | ((var3__ret & 1) << 5), 0xff);
            }
        }
    }
}
