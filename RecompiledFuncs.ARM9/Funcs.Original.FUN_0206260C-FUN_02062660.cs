/*
 * Five routines read and write fields of one memory block at 0x0219C078. Each one adds cycle costs
 * to Scheduler.Cycles and calls HandleEvents once the count reaches Scheduler.NextEvent.
 * FUN_0206260C replaces the word at offset 0x24, passes a flag and the new word to two other
 * routines, and returns the old word. The other four routines each swap a byte, read a word, store
 * three fields, or test a bit. Each routine returns through R14 or a popped address; a target
 * inside its own body is either reached by goto or rejected with JumpError, and any other target
 * goes through IndirectJump and TailJump.
 */
using System;
using System.Numerics;
using System.Runtime.CompilerServices;
using LibRecomp;
using NTRModern;
using NTRModern.ARM9;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;


namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Stores R0 as the new word at offset 0x24 and returns the previous word in R0. Example:
        /// with an old word of 5 and R0 = 0, both callees receive 0 and the routine returns 5.
        /// </summary>
        public static void FUN_0206260C(RecompContext ctx) {
            NoteEntry(0x0206260Cu);
            // Keeps the return address with its Thumb bit cleared, so a plain return can be told
            // apart from a jump to some other address.
            uint retAddrMasked = ctx.R14 & ~1u;
            // A resume jumps straight to its saved point and skips the push, because that frame is
            // already on the emulated stack.
            if (HasPendingResume) {
                if (TakePendingResume(0x0206261C)) { goto ARM_0x0206261C; }
                if (TakePendingResume(0x0206261E)) { goto ARM_0x0206261E; }
                if (TakePendingResume(0x02062622)) { goto resume_02062622; }
                if (TakePendingResume(0x0206262A)) { goto resume_0206262A; }
            }

            Scheduler.Cycles += FetchCycles(0x02062600u, 6, true);
            NoteBlock(ctx, 0x0206260Cu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                HandleEvents(ctx, 0x0206260C);
            }
            // Pushes R4 and R14 into 8 bytes below SP. SequentialSaving credits the second store
            // as a sequential access.
            ctx.R13 += 0xFFFF_FFF8u; // DEC
            Memory.Write32(ctx.R13 + 0, ctx.R4);
            Memory.Write32(ctx.R13 + 4, ctx.R14);
            Scheduler.Cycles -= SequentialSaving(ctx.R13, 2, true);
            Scheduler.Cycles += ReadWordCycles(0x02062630u);
            ctx.R1 = 0x0219C078u;
            // Compares R0 with zero. Z is set only for R0 == 0, C is always set because every
            // unsigned value is >= 0, and V is always clear.
            uint lhs = ctx.R0;
            uint diff = lhs - 0x00000000;
            ctx.Z = diff == 0;
            ctx.C = lhs >= 0x00000000;
            ctx.V = (int)((lhs ^ 0x00000000) & (lhs ^ diff)) < 0;
            // Reads the old word before it is overwritten. R4 holds it across both calls because
            // the routine returns it at the end.
            ctx.R4 = Word(ctx.R1 + 0x24);
            Memory.Write32(ctx.R1 + 0x24, ctx.R0);
            // Turns R0 into a 0/1 flag for FUN_0205F034. Zero gives 0, and any nonzero value (for
            // example 0x80) gives 1.
            if (ctx.Z) {
                Scheduler.Cycles += JumpCycles(0x0206261Cu, true);
            } else {
                Scheduler.Cycles += FetchCycles(0x02062600u, 2, true);
                ctx.R0 = 0x00000001;
                ctx.N = (int)ctx.R0 < 0;
                ctx.Z = ctx.R0 == 0;
                Scheduler.Cycles += JumpCycles(0x0206261Eu, true);
                goto ARM_0x0206261E;
            }
            
            ARM_0x0206261C:
            Scheduler.Cycles += FetchCycles(0x02062600u, 1, true);
            ctx.R0 = 0x00000000;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
        ARM_0x0206261E:
            Scheduler.Cycles += FetchCycles(0x02062600u, 1, true) + FetchCycles(0x02062620u, 1, true);
            Scheduler.Cycles += JumpCycles(0x0205F034u, true); // BL
            // Bit 0 of the link value marks the return address as Thumb code for the callee's
            // return.
            ctx.R14 = 0x02062623;
            PushActiveCall(0x02062622);
            Funcs.FUN_0205F034(ctx);
            PopActiveCall();
            // If the callee began unwinding and this frame is not the resume point, the routine
            // returns at once and leaves its stack frame in place.
            if (IsUnwinding && !TryResumeAt(0x02062622)) return;
        resume_02062622:
            Scheduler.Cycles += FetchCycles(0x02062620u, 4, true);
            Scheduler.Cycles += ReadWordCycles(0x02062630u);
            ctx.R0 = 0x0219C078u;
            // Reloads the word just stored, so FUN_020DA428 gets the entry value of R0 unless
            // FUN_0205F034 changed that field.
            ctx.R0 = Word(ctx.R0 + 0x24);
            Scheduler.Cycles += JumpCycles(0x020DA428u, true); // BL
            ctx.R14 = 0x0206262B;
            PushActiveCall(0x0206262A);
            Funcs.FUN_020DA428(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0206262A)) return;
        resume_0206262A:
            Scheduler.Cycles += 1; // ADD
            Scheduler.Cycles += FetchCycles(0x02062620u, 2, true);
            // Adding zero copies R4 into R0. N and Z follow R4, and C and V come out clear.
            uint sum = ctx.R4 + 0x00000000;
            ctx.N = (int)sum < 0;
            ctx.Z = sum == 0;
            ctx.C = sum < ctx.R4;
            ctx.V = (int)((ctx.R4 ^ sum) & (0x00000000 ^ sum)) < 0;
            ctx.R0 = sum;
            uint sp = ctx.R13;
            ctx.R4 = Memory.Read32(sp);
            // The return target comes from the stack, not from R14, because both calls overwrote
            // R14.
            uint target = Memory.Read32(sp + 4);
            Scheduler.Cycles -= SequentialSaving(sp, 2, false);
            ctx.R13 = sp + 8;
            Scheduler.Cycles += JumpCycles(target, (target & 1) != 0);
            if ((target & ~1u) != retAddrMasked) {
                switch(target & ~1u) {
                    case 0x0206261C: {
                        goto ARM_0x0206261C;
                    }
                    case 0x0206261E: {
                        goto ARM_0x0206261E;
                    }
                }
                // A target inside this routine that has no label throws. Targets below 0x0206260E
                // wrap to large unsigned values, so they do not throw.
                if ((target & ~1u) - 0x0206260E < 0x26) {
                    throw JumpError("FUN_0206260C", 0x0206262Cu, target);
                }
                uint retAddr = ctx.R14;
                // Any other target runs through IndirectJump, and TailJump then continues toward
                // the return address.
                IndirectJump(ctx, target);
                TailJump(ctx, retAddr, retAddrMasked);
            }
            // Copies bit 0 of the target into CPSR bit 5, so the Thumb state follows the return
            // address.
            ctx.WriteCPSR((ctx.CPSR & ~0x0000_0020U) | (((target >> 0) & 1u) << 5), 0xFF);
        }
        
        /// <summary>
        /// Stores the low byte of R0 at offset 3 and returns the previous byte, zero-extended, in
        /// R0. Example: with an old byte of 0x7F and R0 = 0x1234, it stores 0x34 and returns 0x7F.
        /// </summary>
        public static void FUN_02062634(RecompContext ctx) {
            NoteEntry(0x02062634u);
            uint retAddrMasked = ctx.R14 & ~1u;
            Scheduler.Cycles += FetchCycles(0x02062620u, 5, true);
            NoteBlock(ctx, 0x02062634u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                HandleEvents(ctx, 0x02062634);
            }
            Scheduler.Cycles += ReadWordCycles(0x02062640u);
            ctx.R1 = 0x0219C078u;
            ctx.R2 = Memory.Read8(ctx.R1 + 0x3);
            Memory.Write8(ctx.R1 + 0x3, (byte)(ctx.R0 >> 0));
            // N is always clear here because a zero-extended byte is at most 0xFF.
            uint sum = ctx.R2 + 0x00000000;
            ctx.N = (int)sum < 0;
            ctx.Z = sum == 0;
            ctx.C = sum < ctx.R2;
            ctx.V = (int)((ctx.R2 ^ sum) & (0x00000000 ^ sum)) < 0;
            ctx.R0 = sum;
            uint target = ctx.R14;
            Scheduler.Cycles += JumpCycles(target, (target & 1) != 0);
            if ((target & ~1u) != retAddrMasked) {
                if ((target & ~1u) - 0x02062636 < 0x0E) {
                    throw JumpError("FUN_02062634", 0x0206263Cu, target);
                }
                uint retAddr = ctx.R14;
                IndirectJump(ctx, target);
                TailJump(ctx, retAddr, retAddrMasked);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x0000_0020U) | (((ctx.R14 >> 0) & 1u) << 5), 0xFF);
        }
        
        /// <summary>
        /// Returns the word at offset 0x24, the field that FUN_0206260C replaces. Memory and flags
        /// are left unchanged.
        /// </summary>
        public static void FUN_02062644(RecompContext ctx) {
            NoteEntry(0x02062644u);
            uint retAddrMasked = ctx.R14 & ~1u;
            Scheduler.Cycles += FetchCycles(0x02062640u, 3, true);
            NoteBlock(ctx, 0x02062644u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                HandleEvents(ctx, 0x02062644);
            }
            Scheduler.Cycles += ReadWordCycles(0x0206264Cu);
            ctx.R0 = 0x0219C078u;
            ctx.R0 = Word(ctx.R0 + 0x24);
            uint target = ctx.R14;
            Scheduler.Cycles += JumpCycles(target, (target & 1) != 0);
            if ((target & ~1u) != retAddrMasked) {
                if ((target & ~1u) - 0x02062646 < 0x0A) {
                    throw JumpError("FUN_02062644", 0x02062648u, target);
                }
                uint retAddr = ctx.R14;
                IndirectJump(ctx, target);
                TailJump(ctx, retAddr, retAddrMasked);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x0000_0020U) | (((ctx.R14 >> 0) & 1u) << 5), 0xFF);
        }
        
        /// <summary>
        /// Stores R0 at offset 0x2C, R1 at 0x6C, and the low 16 bits of R2 at offset 6. R3 is
        /// overwritten and nothing is returned.
        /// </summary>
        public static void FUN_02062650(RecompContext ctx) {
            NoteEntry(0x02062650u);
            uint retAddrMasked = ctx.R14 & ~1u;
            Scheduler.Cycles += FetchCycles(0x02062640u, 5, true);
            NoteBlock(ctx, 0x02062650u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                HandleEvents(ctx, 0x02062650);
            }
            Scheduler.Cycles += ReadWordCycles(0x0206265Cu);
            ctx.R3 = 0x0219C078u;
            Memory.Write32(ctx.R3 + 0x2C, ctx.R0);
            Memory.Write32(ctx.R3 + 0x6C, ctx.R1);
            Memory.Write16(ctx.R3 + 0x6, (ushort)(ctx.R2 >> 0));
            uint target = ctx.R14;
            Scheduler.Cycles += JumpCycles(target, (target & 1) != 0);
            if ((target & ~1u) != retAddrMasked) {
                if ((target & ~1u) - 0x02062652 < 0x0E) {
                    throw JumpError("FUN_02062650", 0x02062658u, target);
                }
                uint retAddr = ctx.R14;
                IndirectJump(ctx, target);
                TailJump(ctx, retAddr, retAddrMasked);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x0000_0020U) | (((ctx.R14 >> 0) & 1u) << 5), 0xFF);
        }
        
        /// <summary>
        /// Returns 1 in R0 when bit 1 (mask 2) of the word at offset 0x74 is set, and 0 otherwise.
        /// Example: a word of 0x6 gives 1, and 0x5 gives 0.
        /// </summary>
        public static void FUN_02062660(RecompContext ctx) {
            NoteEntry(0x02062660u);
            uint retAddrMasked = ctx.R14 & ~1u;
            // Only the zero-return block can be resumed, because the routine makes no calls.
            if (HasPendingResume && TakePendingResume(0x0206266E)) { goto ARM_0x0206266E; }
            Scheduler.Cycles += FetchCycles(0x02062660u, 5, true);
            NoteBlock(ctx, 0x02062660u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                HandleEvents(ctx, 0x02062660);
            }
            Scheduler.Cycles += ReadWordCycles(0x02062674u);
            ctx.R0 = 0x0219C078u;
            ctx.R1 = Word(ctx.R0 + 0x74);
            ctx.R0 = 0x00000002;
            // This bit test changes only Z, so N, C and V keep the caller's values.
            ctx.Z = (ctx.R0 & ctx.R1) == 0;
            if (ctx.Z) {
                Scheduler.Cycles += JumpCycles(0x0206266Eu, true);
            } else {
                Scheduler.Cycles += FetchCycles(0x02062660u, 2, true);
                ctx.R0 = 0x00000001;
                ctx.N = (int)ctx.R0 < 0;
                ctx.Z = ctx.R0 == 0;
                uint target = ctx.R14;
                Scheduler.Cycles += JumpCycles(target, (target & 1) != 0);
                if ((target & ~1u) != retAddrMasked) {
                    // A return target equal to the zero-return block jumps there instead of
                    // leaving the routine.
                    if ((target & ~1u) == 0x0206266E) {
                        goto ARM_0x0206266E;
                    }
                    if ((target & ~1u) - 0x02062662 < 0x16) {
                        throw JumpError("FUN_02062660", 0x0206266Cu, target);
                    }
                    uint retAddr = ctx.R14;
                    IndirectJump(ctx, target);
                    TailJump(ctx, retAddr, retAddrMasked);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x0000_0020U) | (((ctx.R14 >> 0) & 1u) << 5), 0xFF);
                return;
            }
            
        ARM_0x0206266E:
            while(true) {
                Scheduler.Cycles += FetchCycles(0x02062660u, 2, true);
                ctx.R0 = 0x00000000;
                ctx.N = (int)ctx.R0 < 0;
                ctx.Z = ctx.R0 == 0;
                uint loopTarget = ctx.R14;
                Scheduler.Cycles += JumpCycles(loopTarget, (loopTarget & 1) != 0);
                if ((loopTarget & ~1u) != retAddrMasked) {
                    if ((loopTarget & ~1u) == 0x0206266E) {
                        continue;
                    }
                    if ((loopTarget & ~1u) - 0x02062662 < 0x16) {
                        throw JumpError("FUN_02062660", 0x02062670u, loopTarget);
                    }
                    uint loopRetAddr = ctx.R14;
                    IndirectJump(ctx, loopTarget);
                    TailJump(ctx, loopRetAddr, retAddrMasked);
                }
                break;
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x0000_0020U) | (((ctx.R14 >> 0) & 1u) << 5), 0xFF);
        }
    }
}
