/*
 * Runs a guest CPU routine on emulated registers and memory held in ctx, and returns to the guest
 * caller. It saves R1–R7 and LR in a 32-byte stack frame, then tests R0. A zero R0 clears bit 1 of
 * the halfword at base+2 and returns. Otherwise it reads a 13-bit count through two pointers off
 * that base, calls a function pointer, and has FUN_0205800C fill a stack area. It then passes that
 * area's first halfword to FUN_01FF979C twice before setting bit 1. Each call is followed by an
 * unwind check, and the label after each call is also a resume point chosen at entry.
 */
using System;
using System.Numerics;
using System.Runtime.Intrinsics;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0205885C(RecompContext ctx)
        {
            // Entry is recorded before the resume test, so fresh calls and resumed calls are both
            // noted.
            Recomp.NoteEntry(33917020);

            // This is the caller's return address with bit 0 cleared; each exit compares the
            // popped address with it to choose between a plain return and a jump elsewhere.
            uint lr_2502 = ctx.R14 & 0xFFFFFFFE;
            // A resumed call jumps straight to the label whose address matches the pending one and
            // skips the prologue, so the frame and R4–R7 must still hold what the earlier run
            // left.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33917044))
                {
                    goto L_02058874;
                }

                if (Recomp.TakePendingResume(33917070))
                {
                    goto L_0205888E;
                }

                if (Recomp.TakePendingResume(33917086))
                {
                    goto L_0205889E;
                }

                if (Recomp.TakePendingResume(33917100))
                {
                    goto L_020588AC;
                }

                if (Recomp.TakePendingResume(33917110))
                {
                    goto L_020588B6;
                }
            }

            // The prologue block's cycles are charged before the event check, so an event that
            // falls due inside this block is handled before the stack stores.
            Scheduler.Cycles += CPUTiming.FetchCycles(33916992, 2, true) + CPUTiming.FetchCycles(33917024, 1, true);
            Recomp.NoteBlock(ctx, 0x0205885CU);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33917020);
            }

            // This pushes eight words: R1 lands at [SP], R2 at SP+4 and the return address at
            // SP+28, which is the slot both epilogues read back.
            uint r13_5589 = ctx.R13;
            uint addr_5589 = r13_5589 - 32;
            Memory.Write32(addr_5589, ctx.R1);
            Memory.Write32(addr_5589 + 4, ctx.R2);
            Memory.Write32(addr_5589 + 8, ctx.R3);
            Memory.Write32(addr_5589 + 12, ctx.R4);
            Memory.Write32(addr_5589 + 16, ctx.R5);
            Memory.Write32(addr_5589 + 20, ctx.R6);
            Memory.Write32(addr_5589 + 24, ctx.R7);
            Memory.Write32(addr_5589 + 28, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_5589, 8, true);
            ctx.R13 = r13_5589 - 32;
            // This emulates CMP R0, #0: Z is set only for a zero R0, C is always true because
            // every value is at least 0, and V is always false.
            uint r0_5589 = ctx.R0;
            {
                uint op_5589 = r0_5589;
                uint imm_5589 = 0;
                uint res_5589 = op_5589 - imm_5589;
                ctx.Z = res_5589 == 0;
                ctx.C = op_5589 >= imm_5589;
                ctx.V = ((op_5589 ^ imm_5589) & (op_5589 ^ res_5589)) >> 31 != 0;
            }

            // A zero R0 takes the short path, which clears bit 1 and returns without making any
            // call.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33917110, true);
                goto L_020588B6;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(33917024, 9, true) + CPUTiming.ReadWordCycles(33917124);
            // R6 keeps this base for the whole body, and the write at L_020588AC relies on R6
            // being unchanged across all three calls.
            ctx.R6 = 35215784;
            ctx.R0 = Loads.Word(ctx.R6 + 28);
            ctx.R0 = Loads.Word(ctx.R0 + 8);
            ctx.R0 = Loads.Halfword(ctx.R0);
            // Shifting the halfword left 13 and then right 16 keeps its bits 3–15, which is the
            // halfword divided by 8: 0x0040 gives 8. C takes the last bit shifted out.
            ctx.R0 <<= 13;
            uint r0_2513 = ctx.R0 >> 16;
            ctx.N = (int)r0_2513 < 0;
            ctx.Z = r0_2513 == 0;
            ctx.C = (ctx.R0 & 0x8000) != 0;
            ctx.R5 = r0_2513;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33917128);
            // The target is the word at 34489136+12, resolved through LookupFunc; the R0 it
            // returns is the address that L_02058874 builds on.
            ctx.R0 = 34489136;
            ctx.R0 = Loads.Word(ctx.R0 + 12);
            uint r12_2515 = ctx.R0;
            // LR points at L_02058874 with bit 0 set, so the callee returns in Thumb state to the
            // next label.
            ctx.R14 = 0x02058875;
            Scheduler.Cycles += CPUTiming.JumpCycles(r12_2515, (r12_2515 & 1) != 0);
            ctx.R14 = 33917045;
            Recomp.LookupFunc(r12_2515)(ctx);
            // If the callee is unwinding and this frame is not the resume target, the method
            // leaves at once; otherwise execution falls into the label.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33917044))
            {
                return;
            }

        L_02058874:
            Scheduler.Cycles += CPUTiming.FetchCycles(33917024, 6, true) + CPUTiming.FetchCycles(33917056, 7, true);
            // R4 = R0 + 2 × (32 − R5); with R5 = 8 this is R0 + 48. If R5 is above 32, the
            // subtraction wraps and R4 ends up below R0.
            ctx.R1 = 32;
            ctx.R1 -= ctx.R5;
            ctx.R1 <<= 1;
            uint op_2517 = ctx.R0;
            uint imm_2517 = ctx.R1;
            uint res_2517 = op_2517 + imm_2517;
            ctx.V = ((op_2517 ^ res_2517) & (imm_2517 ^ res_2517)) >> 31 != 0;
            ctx.R4 = res_2517;
            ctx.R7 = 22;
            ctx.R2 = 0;
            ctx.R0 = ctx.R13 + 4;
            ctx.R1 = 48;
            ctx.R3 = 0;
            // R7 becomes 22 << 6 = 1408, and R4 + R7 is the address passed to both FUN_01FF979C
            // calls.
            uint r7_2523 = ctx.R7 << 6;
            ctx.N = (int)r7_2523 < 0;
            ctx.Z = r7_2523 == 0;
            ctx.C = (ctx.R7 & (1 << 26)) != 0;
            ctx.R7 = r7_2523;
            // A fifth argument of 0 is stored at [SP], over the saved R1, so the R1 restored at
            // exit comes from this slot rather than from the caller.
            Memory.Write32(ctx.R13, ctx.R2);
            Scheduler.Cycles += CPUTiming.JumpCycles(33914892, true);
            ctx.R14 = 0x0205888F;
            // The call is bracketed with its resume address, so an unwind inside FUN_0205800C can
            // be matched back to L_0205888E.
            Recomp.PushActiveCall(33917070);
            Funcs.FUN_0205800C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33917070))
            {
                return;
            }

        L_0205888E:
            Scheduler.Cycles += CPUTiming.FetchCycles(33917056, 8, true);
            // R5 becomes (R5 << 1) & 0xFFFF, so 8 turns into 16; because R5 holds at most 13 bits,
            // the result never exceeds 0x3FFE.
            ctx.R0 = ctx.R5 << 17;
            ctx.R5 = ctx.R0 >> 16;
            ctx.R0 = ctx.R13 + 4;
            // The first halfword that FUN_0205800C left at SP+4 is passed as R0.
            ctx.R0 = Loads.Halfword(ctx.R0);
            ctx.R1 = ctx.R4 + ctx.R7;
            // This emulates ADDS R2, R5, #0: it copies R5 into R2 and sets N and Z from it, while
            // C and V end false.
            uint op_2528 = ctx.R5;
            uint imm_2528 = 0;
            uint res_2528 = op_2528 + imm_2528;
            ctx.N = (int)res_2528 < 0;
            ctx.Z = res_2528 == 0;
            ctx.C = res_2528 < op_2528;
            ctx.V = ((op_2528 ^ res_2528) & (imm_2528 ^ res_2528)) >> 31 != 0;
            ctx.R2 = res_2528;
            Scheduler.Cycles += 2;
            ctx.R14 = 0x0205889F;
            Recomp.PushActiveCall(33917086);
            Funcs.FUN_01FF979C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33917086))
            {
                return;
            }

        L_0205889E:
            Scheduler.Cycles += CPUTiming.FetchCycles(33917056, 1, true) + CPUTiming.FetchCycles(33917088, 6, true);
            ctx.R0 = ctx.R13 + 4;
            // The second call uses the same halfword and count, with an address 64 bytes past the
            // first one.
            ctx.R1 = ctx.R4 + ctx.R7;
            ctx.R0 = Loads.Halfword(ctx.R0);
            ctx.R1 += 64;
            uint op_2532 = ctx.R5;
            uint imm_2532 = 0;
            uint res_2532 = op_2532 + imm_2532;
            ctx.N = (int)res_2532 < 0;
            ctx.Z = res_2532 == 0;
            ctx.C = res_2532 < op_2532;
            ctx.V = ((op_2532 ^ res_2532) & (imm_2532 ^ res_2532)) >> 31 != 0;
            ctx.R2 = res_2532;
            Scheduler.Cycles += 2;
            ctx.R14 = 0x020588AD;
            Recomp.PushActiveCall(33917100);
            Funcs.FUN_01FF979C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33917100))
            {
                return;
            }

        L_020588AC:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33917088, 5, true);
            // OR with 2 sets bit 1 of the halfword at base+2, the same bit that the zero-R0 path
            // clears with 0xFFFD.
            ctx.R1 = Loads.Halfword(ctx.R6 + 2);
            ctx.R0 = 2;
            uint r0_2533 = ctx.R0 | ctx.R1;
            ctx.N = (int)r0_2533 < 0;
            ctx.Z = r0_2533 == 0;
            ctx.R0 = r0_2533;
            Memory.Write16(ctx.R6 + 2, (ushort)ctx.R0);
            // The pop restores R1–R7 and takes the saved LR as the return target, then SP rises by
            // 32.
            uint r13_1854 = ctx.R13;
            uint addr_1854 = r13_1854;
            ctx.R1 = Memory.Read32(addr_1854);
            ctx.R2 = Memory.Read32(addr_1854 + 4);
            ctx.R3 = Memory.Read32(addr_1854 + 8);
            ctx.R4 = Memory.Read32(addr_1854 + 12);
            ctx.R5 = Memory.Read32(addr_1854 + 16);
            ctx.R6 = Memory.Read32(addr_1854 + 20);
            ctx.R7 = Memory.Read32(addr_1854 + 24);
            uint v_1854 = Memory.Read32(addr_1854 + 28);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_1854, 8, false);
            ctx.R13 = r13_1854 + 32;
            Scheduler.Cycles += CPUTiming.JumpCycles(v_1854, (v_1854 & 1) != 0);
            // A popped address that differs from the entry LR either continues at one of this
            // method's labels, throws if it falls elsewhere inside this method, or is jumped to
            // before a tail return.
            if ((v_1854 & ~1U) != lr_2502)
            {
                uint r12_1870;
                switch (v_1854 & ~1U)
                {
                    case 33917044:
                        goto L_02058874;
                    case 33917110:
                        goto L_020588B6;
                }

                // The subtraction is unsigned, so only addresses from entry+2 up to 0x71 past it
                // pass; lower addresses wrap to huge values and fail.
                if ((v_1854 & ~1U) - 33917022 < 0x72)
                {
                    throw Recomp.JumpError("FUN_0205885C", 33917108U, v_1854);
                }

                r12_1870 = ctx.R14;
                Recomp.IndirectJump(ctx, v_1854);
                Recomp.TailJump(ctx, r12_1870, lr_2502);
            }

            // Bit 5 of CPSR is replaced by bit 0 of the return address, and all other bits are
            // kept.
            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((v_1854 & 1) << 5), 0xFF);
            return;
        L_020588B6:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33917088, 5, true) + CPUTiming.FetchCycles(33917120, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33917124);
            ctx.R1 = 35215784;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33917132);
            // AND with 0xFFFD clears only bit 1, so 0x0003 becomes 0x0001.
            ctx.R0 = 0xFFFD;
            ctx.R2 = Loads.Halfword(ctx.R1 + 2);
            uint r0_2511 = ctx.R0 & ctx.R2;
            ctx.N = (int)r0_2511 < 0;
            ctx.Z = r0_2511 == 0;
            ctx.R0 = r0_2511;
            Memory.Write16(ctx.R1 + 2, (ushort)ctx.R0);
            uint r13_1858 = ctx.R13;
            uint addr_1858 = r13_1858;
            ctx.R1 = Memory.Read32(addr_1858);
            ctx.R2 = Memory.Read32(addr_1858 + 4);
            ctx.R3 = Memory.Read32(addr_1858 + 8);
            ctx.R4 = Memory.Read32(addr_1858 + 12);
            ctx.R5 = Memory.Read32(addr_1858 + 16);
            ctx.R6 = Memory.Read32(addr_1858 + 20);
            ctx.R7 = Memory.Read32(addr_1858 + 24);
            uint v_1858 = Memory.Read32(addr_1858 + 28);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_1858, 8, false);
            ctx.R13 = r13_1858 + 32;
            Scheduler.Cycles += CPUTiming.JumpCycles(v_1858, (v_1858 & 1) != 0);
            // The same exit rules as the other epilogue apply, with this exit's address used in
            // the error.
            if ((v_1858 & ~1U) != lr_2502)
            {
                switch (v_1858 & ~1U)
                {
                    case 33917044:
                        goto L_02058874;
                    case 33917110:
                        goto L_020588B6;
                }

                if ((v_1858 & ~1U) - 33917022 < 0x72)
                {
                    throw Recomp.JumpError("FUN_0205885C", 33917120U, v_1858);
                }

                uint r12_1874 = ctx.R14;
                Recomp.IndirectJump(ctx, v_1858);
                Recomp.TailJump(ctx, r12_1874, lr_2502);
            }

            // CPSR bit 5 is the ARM Thumb bit, so the return lands in the state encoded by the
            // popped address.
            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((v_1858 & 1) << 5), 0xFF);
        }
    }
}
