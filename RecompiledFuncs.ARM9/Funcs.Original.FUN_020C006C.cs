/*
 * Maps the unsigned number in R0 to one of several call sequences, running a Thumb routine on the
 * register and flag state in ctx and charging cycle costs to Scheduler.Cycles. Inputs 100–199,
 * 700–799 and 800–899 are reduced by 100, 700 or 800 into R2 and passed, with a fixed address in
 * R1 and a 32-byte stack buffer in R0, to FUN_0200FBC4. The 700 and 800 ranges then test the input
 * minus 701 against 0, 2 and 8 and on a match also call FUN_0200FDE0; all three ranges end with
 * FUN_0202D5E8 on the same buffer. Any other input calls FUN_020C0038 with R0 unchanged and R1 = 0
 * and skips FUN_0202D5E8. The label after each call is also an entry point when Recomp has a
 * pending resume, and the exit either returns, jumps to a label here or hands the popped address
 * to Recomp.IndirectJump.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static unsafe partial class Funcs
{
    public static partial class Original
    {
        // Range: 0x20C006C-0x20C0110
        public static void FUN_020C006C(RecompContext ctx)
        {
            // Entry is recorded before the resume dispatch, so it is noted on both fresh and
            // resumed entries.
            Recomp.NoteEntry(0x20C006Cu);
            // Bit 0 is cleared so that the caller's return address can be compared with the popped
            // one at the exit regardless of its Thumb bit; that comparison decides whether the
            // exit is a plain return.
            uint entryLr = ctx.R14 & 0xFFFFFFFEu;
            // With a pending resume, control enters at the label whose address matches instead of
            // at the top; the candidates are the points just after each call and the branch
            // targets, tried in a fixed order. If none matches, execution falls through to the
            // normal entry and runs the prologue.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x20C0086u))
                {
                    goto L_020C0086;
                }
                if (Recomp.TakePendingResume(0x20C0088u))
                {
                    goto L_020C0088;
                }
                if (Recomp.TakePendingResume(0x20C00A2u))
                {
                    goto L_020C00A2;
                }
                if (Recomp.TakePendingResume(0x20C00B0u))
                {
                    goto L_020C00B0;
                }
                if (Recomp.TakePendingResume(0x20C00B8u))
                {
                    goto L_020C00B8;
                }
                if (Recomp.TakePendingResume(0x20C00BAu))
                {
                    goto L_020C00BA;
                }
                if (Recomp.TakePendingResume(0x20C00D4u))
                {
                    goto L_020C00D4;
                }
                if (Recomp.TakePendingResume(0x20C00E2u))
                {
                    goto L_020C00E2;
                }
                if (Recomp.TakePendingResume(0x20C00E4u))
                {
                    goto L_020C00E4;
                }
                if (Recomp.TakePendingResume(0x20C00ECu))
                {
                    goto L_020C00EC;
                }
                if (Recomp.TakePendingResume(0x20C00EEu))
                {
                    goto L_020C00EE;
                }
                if (Recomp.TakePendingResume(0x20C00F6u))
                {
                    goto L_020C00F6;
                }
            }
            // Fetch cost for the first instructions is charged before the event check, so an event
            // due by this point is handled before the prologue runs.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20C0060u, 5, true);
            Recomp.NoteBlock(ctx, 0x20C006Cu);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x20C006Cu);
            }
            // Prologue pushes R3, R4, R5 and LR as four words below SP, lowest register at the
            // lowest address, which is the order the epilogue at L_020C00F6 reads them back.
            uint unwindSp0 = ctx.R13;
            uint t0 = unwindSp0 - 0x10u;
            Memory.Write32(t0, ctx.R3);
            Memory.Write32(t0 + 0x4u, ctx.R4);
            Memory.Write32(t0 + 0x8u, ctx.R5);
            Memory.Write32(t0 + 0xCu, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(t0, 4, true);
            ctx.R13 = unwindSp0 - 0x10u;

            // Reserves 32 more bytes; SP then points at the buffer passed as R0 to FUN_0200FBC4,
            // FUN_0200FDE0 and FUN_0202D5E8.
            ctx.R13 = ctx.R13 - 0x20u;
            // R4 keeps the input for every later range test, because R0 is reused for arguments
            // and differences.
            ctx.R4 = ctx.R0;
            {
                // Unsigned compare: inputs below 100 go on to the 700 and 800 tests. Together with
                // the next test, only 100 to 199 stay on this path, and a negative int input reads
                // as a huge unsigned value and also leaves.
                uint val = ctx.R4;
                uint rhs = 100u;
                ctx.C = val >= rhs;
                if (!ctx.C)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20C0088u, true);
                    goto L_020C0088;
                }
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x20C0060u, 2, true);
            {
                uint val = ctx.R4;
                uint rhs = 200u;
                ctx.C = val >= rhs;
                if (ctx.C)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20C0088u, true);
                    goto L_020C0088;
                }
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x20C0060u, 3, true) + CPUTiming.FetchCycles(0x20C0080u, 3, true);
            // Example: input 150 gives R4 = 50, which is copied into R2 as the third argument.
            ctx.R4 = ctx.R4 - 0x64u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20C00FCu);
            ctx.R1 = 0x210CA8Fu;
            ctx.R0 = ctx.R13;
            {
                // Adding zero copies R4 into R2 while setting flags; with rhs 0, carry and
                // overflow always come out false and N and Z follow R4.
                uint lhs = ctx.R4;
                uint rhs = 0x0u;
                uint res = lhs + rhs;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.C = res < lhs;
                ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
                ctx.R2 = res;
            }

            Scheduler.Cycles += CPUTiming.JumpCycles(0x200FBC4u, true);
            // The return address has bit 0 set to mark a Thumb return, while PushActiveCall
            // records the even address of the label after the call.
            ctx.R14 = 0x20C0087u;
            Recomp.PushActiveCall(0x20C0086u);
            Funcs.FUN_0200FBC4(ctx);
            Recomp.PopActiveCall();
            // If the callee left Recomp unwinding and this frame cannot resume at the label after
            // the call, the method returns at once without restoring registers or SP.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20C0086u))
            {
                return;
            }
        L_020C0086:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20C0080u, 1, true);
            // After the 100–199 call, the path skips the other ranges and goes straight to
            // FUN_0202D5E8.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20C00EEu, true);
            goto L_020C00EE;
        L_020C0088:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20C0080u, 4, true);
            // 0xAF shifted left by 2 is 700, the lower bound of the next range; R5 keeps it for
            // the subtraction below.
            ctx.R5 = 0xAFu;
            ctx.R5 = ctx.R5 << 2;
            {
                uint rhs = ctx.R5;
                uint val = ctx.R4;
                ctx.C = val >= rhs;
                if (!ctx.C)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20C00BAu, true);
                    goto L_020C00BA;
                }
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x20C0080u, 4, true);
            ctx.R0 = ctx.R5;
            // 700 + 0x63 is 799. The test below sends anything higher to L_020C00BA, so 700 to 799
            // inclusive stay here.
            ctx.R0 = ctx.R0 + 0x63u;
            {
                uint rhs = ctx.R0;
                uint val = ctx.R4;
                uint res = val - rhs;
                ctx.Z = res == 0;
                ctx.C = val >= rhs;
                if (ctx.C && !ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20C00BAu, true);
                    goto L_020C00BA;
                }
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x20C0080u, 4, true) + CPUTiming.FetchCycles(0x20C00A0u, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20C0100u);
            ctx.R1 = 0x210CA9Cu;
            ctx.R0 = ctx.R13;
            {
                // R2 = R4 - 700; for example, input 703 passes 3.
                uint lhs = ctx.R4;
                uint rhs = ctx.R5;
                uint res = lhs - rhs;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
                ctx.R2 = res;
            }

            Scheduler.Cycles += CPUTiming.JumpCycles(0x200FBC4u, true);
            ctx.R14 = 0x20C00A3u;
            Recomp.PushActiveCall(0x20C00A2u);
            Funcs.FUN_0200FBC4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20C00A2u))
            {
                return;
            }
        L_020C00A2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20C00A0u, 3, true);
            // R0 = R4 - 701 is tested for 0, then 2, then 8, that is inputs 701, 703 and 709, each
            // going to L_020C00B0; any other value goes to L_020C00EE. Example: 709 gives 8, fails
            // the first two tests and falls into L_020C00B0.
            ctx.R0 = ctx.R5 + 1u;
            {
                uint lhs = ctx.R4;
                uint rhs = ctx.R0;
                uint res = lhs - rhs;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
                ctx.R0 = res;
            }

            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20C00B0u, true);
                goto L_020C00B0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20C00A0u, 2, true);
            {
                // The difference is not written back, so R0 still holds R4 - 701 for the test
                // against 8.
                uint lhs = ctx.R0;
                uint rhs = 0x2u;
                uint res = lhs - rhs;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20C00B0u, true);
                    goto L_020C00B0;
                }
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x20C00A0u, 2, true);
            {
                uint lhs = ctx.R0;
                uint rhs = 0x8u;
                uint res = lhs - rhs;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20C00EEu, true);
                    goto L_020C00EE;
                }
            }

        // L_020C00B0 is reached both forward and backward from L_020C00E2, so it notes the block
        // and handles due events again.
        L_020C00B0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20C00A0u, 4, true);
            Recomp.NoteBlock(ctx, 0x20C00B0u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x20C00B0u);
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20C0104u);
            // R1 gets a different fixed address from the FUN_0200FBC4 calls, and R0 is the same
            // stack buffer.
            ctx.R1 = 0x210CAA9u;
            ctx.R0 = ctx.R13;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x200FDE0u, true);
            ctx.R14 = 0x20C00B9u;
            Recomp.PushActiveCall(0x20C00B8u);
            Funcs.FUN_0200FDE0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20C00B8u))
            {
                return;
            }
        L_020C00B8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20C00A0u, 1, true);
            // After FUN_0200FDE0, the path continues to FUN_0202D5E8 like the other ranges.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20C00EEu, true);
            goto L_020C00EE;
        L_020C00BA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20C00A0u, 3, true) + CPUTiming.FetchCycles(0x20C00C0u, 1, true);
            // 0x32 << 4 is 800; with 800 + 0x63 = 899 below, inputs 800 to 899 stay on this path
            // and all others go to L_020C00E4.
            ctx.R5 = 0x32u;
            ctx.R5 = ctx.R5 << 4;
            {
                uint rhs = ctx.R5;
                uint val = ctx.R4;
                ctx.C = val >= rhs;
                if (!ctx.C)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20C00E4u, true);
                    goto L_020C00E4;
                }
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x20C00C0u, 4, true);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 0x63u;
            {
                uint rhs = ctx.R0;
                uint val = ctx.R4;
                uint res = val - rhs;
                ctx.Z = res == 0;
                ctx.C = val >= rhs;
                if (ctx.C && !ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20C00E4u, true);
                    goto L_020C00E4;
                }
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x20C00C0u, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20C0108u);
            ctx.R1 = 0x210CAABu;
            ctx.R0 = ctx.R13;
            {
                // R2 = R4 - 800; for example, input 850 passes 50.
                uint lhs = ctx.R4;
                uint rhs = ctx.R5;
                uint res = lhs - rhs;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
                ctx.R2 = res;
            }

            Scheduler.Cycles += CPUTiming.JumpCycles(0x200FBC4u, true);
            ctx.R14 = 0x20C00D5u;
            Recomp.PushActiveCall(0x20C00D4u);
            Funcs.FUN_0200FBC4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20C00D4u))
            {
                return;
            }
        L_020C00D4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20C00C0u, 3, true);
            // R5 becomes 800 - 99 = 701, so R0 = R4 - 701 is compared with 0, 2 and 8 as on the
            // 700 path, and a match reaches L_020C00B0 through L_020C00E2. If R4 still holds 850
            // here, the difference is 149 and the path goes to L_020C00EE.
            ctx.R5 = ctx.R5 - 0x63u;
            {
                uint lhs = ctx.R4;
                uint rhs = ctx.R5;
                uint res = lhs - rhs;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
                ctx.R0 = res;
            }

            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20C00E2u, true);
                goto L_020C00E2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20C00C0u, 2, true);
            {
                uint lhs = ctx.R0;
                uint rhs = 0x2u;
                uint res = lhs - rhs;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20C00E2u, true);
                    goto L_020C00E2;
                }
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x20C00C0u, 1, true) + CPUTiming.FetchCycles(0x20C00E0u, 1, true);
            {
                uint lhs = ctx.R0;
                uint rhs = 0x8u;
                uint res = lhs - rhs;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20C00EEu, true);
                    goto L_020C00EE;
                }
            }

        L_020C00E2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20C00E0u, 1, true);
            // A backward branch into the block that calls FUN_0200FDE0.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20C00B0u, true);
            goto L_020C00B0;
        L_020C00E4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20C00E0u, 4, true);
            {
                // Fallback for inputs outside all three ranges: R0 gets the input unchanged and R1
                // is zero. The flags follow an add of zero and a move of zero, so C and V are
                // false and Z is set.
                uint rhs = 0x0u;
                uint lhs = ctx.R4;
                uint res = lhs + rhs;
                ctx.C = res < lhs;
                ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
                ctx.R0 = res;
            }

            {
                uint res = 0;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.R1 = res;
            }

            Scheduler.Cycles += CPUTiming.JumpCycles(0x20C0038u, true);
            ctx.R14 = 0x20C00EDu;
            Recomp.PushActiveCall(0x20C00ECu);
            Funcs.FUN_020C0038(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20C00ECu))
            {
                return;
            }
        L_020C00EC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20C00E0u, 1, true);
            // This path goes to the epilogue without calling FUN_0202D5E8.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20C00F6u, true);
            goto L_020C00F6;
        L_020C00EE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20C00E0u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20C010Cu);
            // Common tail for the three ranges: FUN_0202D5E8 gets the same stack buffer in R0 and
            // another fixed address in R1.
            ctx.R1 = 0x210CAB8u;
            ctx.R0 = ctx.R13;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x202D5E8u, true);
            ctx.R14 = 0x20C00F7u;
            Recomp.PushActiveCall(0x20C00F6u);
            Funcs.FUN_0202D5E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20C00F6u))
            {
                return;
            }
        L_020C00F6:
            uint retAddr;
            {
                // The epilogue frees the 32-byte buffer first so that SP points at the saved
                // words, then reloads R3, R4, R5 and the return address in push order and drops
                // those 16 bytes.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20C00E0u, 2, true);
                ctx.R13 = ctx.R13 + 0x20u;
                uint sp0 = ctx.R13;
                uint sp = sp0;
                ctx.R3 = Memory.Read32(sp);
                ctx.R4 = Memory.Read32(sp + 0x4u);
                ctx.R5 = Memory.Read32(sp + 0x8u);
                retAddr = Memory.Read32(sp + 0xCu);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 4, false);
                ctx.R13 = sp0 + 0x10u;

                // Bit 0 of the popped address selects Thumb timing for the jump.
                Scheduler.Cycles += CPUTiming.JumpCycles(retAddr, (retAddr & 1u) != 0);
                // The usual case: the popped address equals the caller's LR from entry, so this is
                // a plain return handled at L_020C00F8.
                if ((retAddr & 0xFFFFFFFEu) == entryLr)
                {
                    goto L_020C00F8;
                }
                // Otherwise, a popped address equal to one of this method's labels continues at
                // that label.
                switch (retAddr & 0xFFFFFFFEu)
                {
                    case 0x20C0088u: goto L_020C0088;
                    case 0x20C00B0u: goto L_020C00B0;
                    case 0x20C00BAu: goto L_020C00BA;
                    case 0x20C00E2u: goto L_020C00E2;
                    case 0x20C00E4u: goto L_020C00E4;
                    case 0x20C00EEu: goto L_020C00EE;
                    case 0x20C00F6u: goto L_020C00F6;
                    default:
                        break;
                }

                // Unsigned range test: subtracting 0x20C006E and comparing below 0xA2 selects
                // 0x20C006E through 0x20C010F, addresses inside this routine that are not labels,
                // and these throw. Addresses below the start wrap to large values and fail the
                // test.
                if ((retAddr & 0xFFFFFFFEu) - 0x20C006Eu < 0xA2u)
                {
                    throw Recomp.JumpError("FUN_020C006C", 0x20C00F8u, retAddr);
                }

                // Any other address is outside this routine: R14 is captured before IndirectJump
                // runs code at that address, then passed with entryLr to TailJump.
                uint retLr = ctx.R14;
                Recomp.IndirectJump(ctx, retAddr);
                Recomp.TailJump(ctx, retLr, entryLr);
            }
        // The Thumb bit of CPSR is set from bit 0 of the return address, and the rest of the
        // register is kept.
        L_020C00F8:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((retAddr & 0x1u) << 5), 0xFF);
        }

    }
}
