/*
 * Two routines that act on a guest CPU state held in RecompContext, charging Scheduler.Cycles for
 * each block and running due events before a block's work. FUN_0205A9B8 reads a pointer at offset
 * 0xA0 of the object in R0 and returns 0 in R0 if that pointer is null, or else the byte 0x17 past
 * it. FUN_0205A9C8 sets or clears one bit of a bitmap at offset 0x140 of that object, then calls
 * FUN_0202F660 with bit 5 of the word at offset 0x1A0 in R1. Both end by jumping to a return
 * address: a label inside the routine resumes there, another inside address throws, and any other
 * is passed to Recomp.IndirectJump and Recomp.TailJump.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        // Address: 0x0205A9B8   Size: 14
        public static void FUN_0205A9B8(RecompContext ctx) {
            Recomp.NoteEntry(0x0205A9B8);

            // Kept without its low bit so the final jump can tell a plain return to the caller
            // from any other target.
            uint callerReturnAddr = ctx.R14 & ~1u;
            // A pending resume at 0x0205A9C4 skips the pointer test and goes straight to the
            // zero-returning path at L0.
            if (!(Recomp.HasPendingResume && Recomp.TakePendingResume(0x0205A9C4))) {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205A9A0, 4);
                Recomp.NoteBlock(ctx, 0x0205A9B8);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x0205A9B8);
                }
                ctx.R0 = ctx.R0 + 0xA0;
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                // Flags are those of comparing the loaded pointer with zero, and only Z steers the
                // branch below.
                ctx.N = (int)(ctx.R0 - 0x0) < 0; ctx.Z = (ctx.R0 - 0x0) == 0x0; ctx.C = ctx.R0 >= 0x0; ctx.V = ((int)((ctx.R0 ^ 0x0) & (ctx.R0 ^ (ctx.R0 - 0x0))) < 0);
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0205A9C4, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0205A9C0, 2);
                    // For a non-null pointer, the result is the byte at pointer + 0x17,
                    // zero-extended into R0.
                    ctx.R0 = Memory.Read8(ctx.R0 + 0x17);
                    // A return target of 0x0205A9C4 re-enters this routine's zero path, and any
                    // other address within its 14 bytes throws.
                    uint target = ctx.R14; Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0); if ((target & ~1u) != callerReturnAddr) { if ((target & ~1u) == 0x0205A9C4) { goto L0; } if ((target & ~1u) - 0x0205A9BA < 14) { throw Recomp.JumpError(nameof(FUN_0205A9B8), 0x0205A9C2, target); } uint callerLR = ctx.R14;
                        Recomp.IndirectJump(ctx, target);
                        Recomp.TailJump(ctx, callerLR, callerReturnAddr);
                    }
                    // CPSR bit 5 (0x20, the Thumb state flag) is copied from the low bit of the
                    // return address.
                    ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | (((ctx.R14 & 1u) << 5)), 0xFF);
                    return;
                }
            }
            // The loop exists only so a return target of 0x0205A9C4 can run this block again, and
            // a normal return breaks out after one pass.
            L0: while (true) {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205A9C0, 2);
                ctx.N = (int)(0x0 - 0x0) < 0; ctx.Z = (0x0 - 0x0) == 0x0;
                ctx.R0 = 0x0;
                uint target = ctx.R14; Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0); if ((target & ~1u) != callerReturnAddr) { if ((target & ~1u) == 0x0205A9C4) { continue; } if ((target & ~1u) - 0x0205A9BA < 14) { throw Recomp.JumpError(nameof(FUN_0205A9B8), 0x0205A9C6, target); } uint callerLR = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, callerLR, callerReturnAddr);
                }
                break;
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | (((ctx.R14 & 1u) << 5)), 0xFF);
        }

        // Address: 0x0205A9C8   Size: 72
        public static void FUN_0205A9C8(RecompContext ctx) {
            Recomp.NoteEntry(0x0205A9C8);

            uint callerReturnAddr = ctx.R14 & ~1u;
            // The labels resume just after the entry block or the call. The first address that
            // matches wins.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x0205A9EA)) goto L0;
                if (Recomp.TakePendingResume(0x0205A9F8)) goto L1;
                if (Recomp.TakePendingResume(0x0205AA0A)) goto L2;
                if (Recomp.TakePendingResume(0x0205AA0C)) goto L3;
                if (Recomp.TakePendingResume(0x0205AA10)) goto L4;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0205A9C0, 8);
            Recomp.NoteBlock(ctx, 0x0205A9C8);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x0205A9C8);
            }
            // Pushes R3, R4, R5 and R14 in ascending order below R13 and then lowers R13 by 16,
            // and the pop at L4 reverses this.
            uint _rs_a_0 = ctx.R13;
            uint _ns_a_0 = _rs_a_0 - 0x10;
            Memory.Write32(_ns_a_0, ctx.R3);
            Memory.Write32(_ns_a_0 + 0x4, ctx.R4);
            Memory.Write32(_ns_a_0 + 0x8, ctx.R5);
            Memory.Write32(_ns_a_0 + 0xC, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_ns_a_0, 4, true);
            ctx.R13 = _rs_a_0 - 0x10;
            // R1 is split into a word index (arithmetic R1 >> 5) and a one-bit mask, so R1 = 37
            // gives R4 = 1, R1 = 5 and R3 = 0x20. C takes bit 4, the last bit shifted out.
            ctx.R3 = 0x1F;
            ctx.C = (ctx.R1 & 0x10) != 0;
            ctx.R4 = (uint)((int)ctx.R1 >> 5);
            ctx.R1 = ctx.R1 & ctx.R3;
            ctx.R3 = 0x1;
            ctx.R3 = Shifter.LSL(ctx.R3, ctx.R1 & 0xFF);
            uint _rs_a_1 = ctx.R2;
            ctx.Z = _rs_a_1 == 0x0;
            // R2 == 0 sets the bit at L0, and any nonzero R2 clears it.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205A9EA, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205A9C0, 4) + CPUTiming.FetchCycles(0x0205A9E0, 5);
                // 5 << 6 = 0x140, so the word is at R0 + 0x140 + index * 4 and is written back
                // with the mask bit cleared.
                ctx.R1 = 0x5;
                ctx.R1 = ctx.R1 << 6;
                ctx.R1 = ctx.R0 + ctx.R1;
                ctx.R5 = ctx.R4 << 2;
                ctx.R4 = LibRecomp.ARM9.Loads.Word(ctx.R1 + ctx.R5);
                ctx.R2 = ~ctx.R3;
                ctx.R2 = ctx.R2 & ctx.R4;
                Memory.Write32(ctx.R1 + ctx.R5, ctx.R2);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205A9F8, true);
                goto L1;
            }
            // Same word address as the clearing branch, but written back with the mask bit set.
            L0: Scheduler.Cycles += CPUTiming.FetchCycles(0x0205A9E0, 7);
            ctx.R1 = 0x5;
            ctx.R1 = ctx.R1 << 6;
            ctx.R5 = ctx.R0 + ctx.R1;
            ctx.R2 = ctx.R4 << 2;
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5 + ctx.R2);
            ctx.R1 = ctx.R1 | ctx.R3;
            Memory.Write32(ctx.R5 + ctx.R2, ctx.R1);
            L1: Scheduler.Cycles += CPUTiming.FetchCycles(0x0205A9E0, 4) + CPUTiming.FetchCycles(0x0205AA00, 3);
            // 0x1A << 4 = 0x1A0. Shifting left by 26 and then right by 31 keeps only bit 5 of that
            // word, so R1 is 0 or 1.
            ctx.R1 = 0x1A;
            ctx.R1 = ctx.R1 << 4;
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0 + ctx.R1);
            ctx.R1 = ctx.R1 << 26;
            ctx.R1 = ctx.R1 >> 31;
            uint _rs_b_1 = ctx.R1;
            uint _rs_b_2 = 0x1;
            uint _as_b_1 = _rs_b_1 - _rs_b_2;
            ctx.Z = _as_b_1 == 0x0; ctx.C = _rs_b_1 >= _rs_b_2; ctx.V = (int)((_rs_b_1 ^ _rs_b_2) & (_rs_b_1 ^ _as_b_1)) < 0;
            // Either branch reloads the same value as a constant, so R1 holds the extracted bit
            // with matching N and Z flags.
            if (!(ctx.Z)) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205AA0A, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205AA00, 2);
                ctx.R1 = 0x1;
                ctx.N = (int)(ctx.R1 - 0x0) < 0; ctx.Z = (ctx.R1 - 0x0) == 0x0;
                ctx.R1 = ctx.R1;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205AA0C, true);
                goto L3;
            }
            L2: Scheduler.Cycles += CPUTiming.FetchCycles(0x0205AA00, 1);
            ctx.R1 = 0x0;
            ctx.N = (int)(ctx.R1 - 0x0) < 0; ctx.Z = (ctx.R1 - 0x0) == 0x0;
            ctx.R1 = ctx.R1;
            L3: Scheduler.Cycles += CPUTiming.FetchCycles(0x0205AA00, 2);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202F660, true);
            // Return address 0x0205AA10 has its low bit set, so the callee returns in Thumb state
            // to L4.
            ctx.R14 = 0x0205AA11;
            Recomp.PushActiveCall(0x0205AA10);
            Funcs.FUN_0202F660(ctx);
            Recomp.PopActiveCall();
            // During an unwind that cannot resume at L4, the routine exits without restoring its
            // saved registers or R13.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205AA10)) { return; }
            L4: Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0205AA00, 1);
            uint _rl_a_0 = ctx.R13;
            uint _rl_a_1 = _rl_a_0;
            ctx.R3 = Memory.Read32(_rl_a_1);
            ctx.R4 = Memory.Read32(_rl_a_1 + 0x4);
            ctx.R5 = Memory.Read32(_rl_a_1 + 0x8);
            uint _rs_i_0 = Memory.Read32(_rl_a_1 + 0xC);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_rl_a_1, 4, false);
            ctx.R13 = _rl_a_0 + 0x10;
            // A popped address at one of this routine's labels continues there, and any other
            // address inside its 72 bytes throws.
            Scheduler.Cycles += CPUTiming.JumpCycles(_rs_i_0, (_rs_i_0 & 1u) != 0); if ((_rs_i_0 & ~1u) != callerReturnAddr) { switch (_rs_i_0 & ~1u) { case 0x0205A9EA: goto L0; case 0x0205A9F8: goto L1; case 0x0205AA0A: goto L2; case 0x0205AA0C: goto L3; } if ((_rs_i_0 & ~1u) - 0x0205A9CA < 72) { throw Recomp.JumpError(nameof(FUN_0205A9C8), 0x0205AA10, _rs_i_0); } uint callerLR = ctx.R14;
                Recomp.IndirectJump(ctx, _rs_i_0);
                Recomp.TailJump(ctx, callerLR, callerReturnAddr);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | (((_rs_i_0 & 1u) << 5)), 0xFF);
        }

    }
}
