/*
 * Two generator routines and two helpers that scale a value around one call. FUN_0209A104 advances
 * a four-word xorshift-style state stored at 0x2107D4C. FUN_0209A170 reseeds that state and then
 * calls FUN_0209A104 R0 times. FUN_0209A12C does the same with four other words of the block and
 * FUN_0209A0DC. FUN_0209A1B4 and FUN_0209A1E4 share one computation: they pass R0-1 and a 1..32
 * value taken from the byte at 0x21A752C to FUN_020185C8, then return the R1:R0 pair shifted right
 * by 5. Every method charges cycles, can resume mid-body at a recorded call site, and on exit
 * either returns to LR or hands an unexpected target to IndirectJump.
 */
using System;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using LibRecomp;
using LibRecomp.ARM9;
using Scheduler = NTRModern.ARM9.Scheduler;
using Memory = NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Reads x at +0x14, y at +0x8, z at +0x0 and w at +0x1C of the block at 0x2107D4C.
            /// Shifts the words down one slot, stores the new w, and leaves it in R0.
            /// </summary>
            public static void FUN_0209A104(RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry(34185476u);
                // This is the entry return address with the Thumb bit cleared. At exit, a target
                // equal to it counts as a plain return rather than a jump elsewhere.
                uint resumeBit = ctx.R14 & 0xFFFFFFFEu;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x209A100u, 14, true) + CPUTiming.FetchCycles(0x209A120u, 4, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34185476u);
                // Cycles for the whole block are charged before this check, so pending scheduler
                // events run before any state is read or written.
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34185476u);
                }
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x209A128u);
                ctx.R1 = 0x2107D4Cu;
                ctx.R2 = Loads.Word(ctx.R1 + 0x14u);
                // R0 = x << 11, so R3 below becomes t = x ^ (x << 11). For x = 1, t = 0x801.
                ctx.R0 = ctx.R2 << 11;
                // Adding zero leaves x unchanged. It only recomputes V, which is always cleared
                // here.
                uint t31_a = ctx.R2;
                uint t31_b = 0x0u;
                uint t31_r = t31_a + t31_b;
                ctx.V = ((int)((t31_a ^ t31_r) & (t31_b ^ t31_r)) < 0);
                ctx.R3 = t31_r;
                ctx.R3 = ctx.R3 ^ ctx.R0;
                // Each slot is read before it is overwritten, and this order shifts the words
                // down: y moves to +0x14, z to +0x8, and the old w to +0x0.
                ctx.R0 = Loads.Word(ctx.R1 + 0x8u);
                Memory.Write32(ctx.R1 + 0x14u, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R1);
                Memory.Write32(ctx.R1 + 0x8u, ctx.R0);
                ctx.R2 = Loads.Word(ctx.R1 + 0x1cu);
                ctx.R0 = ctx.R2 >> 19;
                Memory.Write32(ctx.R1, ctx.R2);
                uint t27_a = ctx.R2;
                uint t27_b = ctx.R0;
                uint t27_r = t27_a ^ t27_b;
                ctx.R2 = t27_r;
                // For t = 0x801, t >> 8 = 8. C takes bit 7 of t, the last bit shifted out.
                uint t30 = ctx.R3 >> 8;
                ctx.C = (ctx.R3 & 0x80u) != 0;
                ctx.R0 = t30;
                uint t28_a = ctx.R0;
                uint t28_b = ctx.R3;
                uint t28_r = t28_a ^ t28_b;
                ctx.R0 = t28_r;
                // The new w is (w ^ w >> 19) ^ (t ^ t >> 8). With w = 0 and t = 0x801, it is
                // 0x809. N and Z reflect this value, which stays in R0 as the result.
                uint t34_a = ctx.R0;
                uint t34_b = ctx.R2;
                uint t34_r = t34_a ^ t34_b;
                ctx.N = (int)t34_r < 0;
                ctx.Z = t34_r == 0u;
                ctx.R0 = t34_r;
                Memory.Write32(ctx.R1 + 0x1cu, ctx.R0);
                // The return target is the current LR. This body never writes LR, so it differs
                // from resumeBit only if something run during the call changed ctx.R14.
                uint target_0 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(target_0, (target_0 & 1u) != 0);
                if ((target_0 & 0xFFFFFFFEu) != resumeBit)
                {
                    // A target inside this function's own range, 0x209A106 up to 0x209A12B, cannot
                    // be entered here, so it raises a jump error instead of an indirect jump.
                    if ((target_0 & 0xFFFFFFFEu) - 0x209A106u < 38u)
                    {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_0209A104", 0x209A126u, target_0);
                    }
                    uint resumePC0 = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, target_0);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, resumePC0, resumeBit);
                }
                // Bit 0 of the return address sets the CPSR T bit, per ARM interworking, so the
                // caller resumes in Thumb or ARM state as encoded.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
            }

            /// <summary>
            /// Saves R3-R5 and LR, then seeds the words at +0x34, +0x3C, +0x38 and +0x10 of
            /// 0x2107D4C. Calls FUN_0209A0DC R0 times, stores R0 at 0x21A752C+0xC, and returns.
            /// </summary>
            public static void FUN_0209A12C(RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry(34185516u);
                uint resumeBit = ctx.R14 & 0xFFFFFFFEu;
                uint returnAddr, target;
                // When an unwind is resuming into this frame, control jumps to the block holding
                // the recorded address. That skips the prologue and the seeding, so the saved
                // frame and R4/R5 must already be in place.
                if (LibRecomp.ARM9.Recomp.HasPendingResume)
                {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x209A146u)) goto L0;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x209A14Au)) goto L1;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x209A14Cu)) goto L2;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x209A120u, 10, true) + CPUTiming.FetchCycles(0x209A140u, 3, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34185516u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34185516u);
                }
                // Pushes R3, R4, R5 and LR in that order at SP-16, lowest register at the lowest
                // address. The epilogue pops the same four slots, and SP is lowered only after the
                // writes.
                uint stackTop = ctx.R13;
                uint frame = stackTop - 16u;
                Memory.Write32(frame, ctx.R3);
                Memory.Write32(frame + 4u, ctx.R4);
                Memory.Write32(frame + 8u, ctx.R5);
                Memory.Write32(frame + 12u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 4, true);
                ctx.R13 = stackTop - 16u;
                // R4 keeps the requested count and R5 is the loop counter starting at 0. The loop
                // relies on both surviving each FUN_0209A0DC call.
                ctx.R4 = ctx.R0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x209A158u);
                ctx.R1 = 123456789u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x209A15Cu);
                ctx.R0 = 0x2107D4Cu;
                ctx.R5 = 0x0u;
                Memory.Write32(ctx.R0 + 0x34u, ctx.R1);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x209A160u);
                ctx.R1 = 362436069u;
                Memory.Write32(ctx.R0 + 0x3Cu, ctx.R1);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x209A164u);
                ctx.R1 = 521288629u;
                Memory.Write32(ctx.R0 + 0x38u, ctx.R1);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x209A168u);
                ctx.R1 = 88675123u;
                Memory.Write32(ctx.R0 + 0x10u, ctx.R1);
                // Entry goes to the loop test first, so a count of zero or any negative signed
                // count makes no calls.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x209A14Cu, true);
                goto L2;
                L0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x209A140u, 2, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34185542u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34185542u);
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x209A0DCu, true);
                // LR is set to 0x209A14B, the call site plus the Thumb bit. The active-call record
                // uses the even address, which is the same address resume dispatch accepts.
                ctx.R14 = 34185547u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34185546u);
                Funcs.FUN_0209A0DC(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                // If an unwind is in progress and cannot resume at this call site, the method
                // returns at once and leaves the rest to outer frames.
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34185546u)) return;
                L1:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x209A140u, 1, true);
                ctx.R5 += 1u;
                L2:
                do
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x209A140u, 2, true);
                    uint t1 = ctx.R5;
                    uint t2 = ctx.R4;
                    uint t3 = t1 - t2;
                    ctx.N = (int)t3 < 0;
                    ctx.Z = t3 == 0u;
                    ctx.C = t1 >= t2;
                    ctx.V = ((int)((t1 ^ t2) & (t1 ^ t3)) < 0);
                    // N != V after R5 - R4 means R5 < R4 as signed values. For R0 = 3, the calls
                    // run with R5 = 0, 1, 2, and the loop exits when R5 = 3.
                    if (ctx.N != ctx.V)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x209A146u, true);
                        goto L0;
                    }
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x209A140u, 3, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x209A16Cu);
                    ctx.R0 = 0x21A752Cu;
                    // Stores the requested count, not the loop counter, at 0x21A752C+0xC.
                    Memory.Write32(ctx.R0 + 0xCu, ctx.R4);
                    // Pops R3, R4 and R5 back from the frame, takes the return address from the
                    // fourth slot, and raises SP by 16.
                    uint slot = ctx.R13;
                    uint baseAddr = slot;
                    ctx.R3 = Memory.Read32(baseAddr);
                    ctx.R4 = Memory.Read32(baseAddr + 4u);
                    ctx.R5 = Memory.Read32(baseAddr + 8u);
                    returnAddr = Memory.Read32(baseAddr + 12u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(baseAddr, 4, false);
                    ctx.R13 = slot + 16u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(returnAddr, (returnAddr & 1u) != 0);
                    // A popped address equal to the entry LR is a normal return to the caller.
                    if ((returnAddr & 0xFFFFFFFEu) == resumeBit)
                    {
                        goto L3;
                    }
                    target = returnAddr & 0xFFFFFFFEu;
                    // A popped address equal to the call site re-enters the call block. One equal
                    // to the loop head repeats the test via the while condition.
                    if (target == 0x209A146u)
                    {
                        goto L0;
                    }
                } while (target == 0x209A14Cu);
                // Any other address inside 0x209A12E up to 0x209A16F is an error. Addresses
                // outside go to IndirectJump followed by TailJump.
                if ((returnAddr & 0xFFFFFFFEu) - 0x209A12Eu < 66u)
                {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_0209A12C", 0x209A154u, returnAddr);
                }
                uint resumePC1 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, returnAddr);
                LibRecomp.ARM9.Recomp.TailJump(ctx, resumePC1, resumeBit);
                L3:
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((returnAddr & 1u) << 5), 0xFF);
            }

            /// <summary>
            /// Seeds x, y, z and w of the state FUN_0209A104 reads, then calls FUN_0209A104 R0
            /// times and discards its outputs. The count is stored at 0x21A752C+0x4. The loop,
            /// frame and resume handling match FUN_0209A12C.
            /// </summary>
            public static void FUN_0209A170(RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry(34185584u);
                uint resumeBit = ctx.R14 & 0xFFFFFFFEu;
                uint returnAddr, target;
                if (LibRecomp.ARM9.Recomp.HasPendingResume)
                {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x209A18Au)) goto L0;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x209A18Eu)) goto L1;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x209A190u)) goto L2;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x209A160u, 8, true) + CPUTiming.FetchCycles(0x209A180u, 5, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34185584u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34185584u);
                }
                uint stackTop = ctx.R13;
                uint frame = stackTop - 16u;
                Memory.Write32(frame, ctx.R3);
                Memory.Write32(frame + 4u, ctx.R4);
                Memory.Write32(frame + 8u, ctx.R5);
                Memory.Write32(frame + 12u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 4, true);
                ctx.R13 = stackTop - 16u;
                ctx.R4 = ctx.R0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x209A19Cu);
                ctx.R1 = 123456789u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x209A1A0u);
                ctx.R0 = 0x2107D4Cu;
                ctx.R5 = 0x0u;
                // Slot order matches FUN_0209A104: x at +0x14, y at +0x8, z at +0x0, w at +0x1C.
                // The same R0 therefore always yields the same following outputs.
                Memory.Write32(ctx.R0 + 0x14u, ctx.R1);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x209A1A4u);
                ctx.R1 = 362436069u;
                Memory.Write32(ctx.R0 + 0x8u, ctx.R1);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x209A1A8u);
                ctx.R1 = 521288629u;
                Memory.Write32(ctx.R0, ctx.R1);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x209A1ACu);
                ctx.R1 = 88675123u;
                Memory.Write32(ctx.R0 + 0x1Cu, ctx.R1);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x209A190u, true);
                goto L2;
                L0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x209A180u, 2, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34185610u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34185610u);
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x209A104u, true);
                // LR = 0x209A18F, the call site plus the Thumb bit. Resume and the exit checks use
                // the even 0x209A18E/0x209A18A forms.
                ctx.R14 = 34185615u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34185614u);
                Funcs.FUN_0209A104(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34185614u)) return;
                L1:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x209A180u, 1, true);
                ctx.R5 += 1u;
                L2:
                do
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x209A180u, 2, true);
                    uint t1 = ctx.R5;
                    uint t2 = ctx.R4;
                    uint t3 = t1 - t2;
                    ctx.N = (int)t3 < 0;
                    ctx.Z = t3 == 0u;
                    ctx.C = t1 >= t2;
                    ctx.V = ((int)((t1 ^ t2) & (t1 ^ t3)) < 0);
                    // The signed test means a count with bit 31 set, such as 0x80000000, advances
                    // the generator zero times.
                    if (ctx.N != ctx.V)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x209A18Au, true);
                        goto L0;
                    }
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x209A180u, 3, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x209A1B0u);
                    ctx.R0 = 0x21A752Cu;
                    // Stores the requested count, held in R4, at 0x21A752C+0x4.
                    Memory.Write32(ctx.R0 + 0x4u, ctx.R4);
                    uint slot = ctx.R13;
                    uint baseAddr = slot;
                    ctx.R3 = Memory.Read32(baseAddr);
                    ctx.R4 = Memory.Read32(baseAddr + 4u);
                    ctx.R5 = Memory.Read32(baseAddr + 8u);
                    returnAddr = Memory.Read32(baseAddr + 12u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(baseAddr, 4, false);
                    ctx.R13 = slot + 16u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(returnAddr, (returnAddr & 1u) != 0);
                    if ((returnAddr & 0xFFFFFFFEu) == resumeBit)
                    {
                        goto L3;
                    }
                    target = returnAddr & 0xFFFFFFFEu;
                    // A popped return to the call site re-runs the call block. A return to
                    // 0x209A190 repeats the loop test.
                    if (target == 0x209A18Au)
                    {
                        goto L0;
                    }
                } while (target == 0x209A190u);
                // Targets from 0x209A172 to 0x209A1B3 fall inside this function and raise
                // JumpError. Anything else leaves through IndirectJump and TailJump.
                if ((returnAddr & 0xFFFFFFFEu) - 0x209A172u < 66u)
                {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_0209A170", 0x209A198u, returnAddr);
                }
                uint resumePC1 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, returnAddr);
                LibRecomp.ARM9.Recomp.TailJump(ctx, resumePC1, resumeBit);
                L3:
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((returnAddr & 1u) << 5), 0xFF);
            }

            /// <summary>
            /// Saves R3 and LR and sets up a call to FUN_020185C8 with R0 = R0-1, R1 = 0, R2 =
            /// (byte at 0x21A752C &amp; 31) + 1, R3 = 0. Returns the low word of the returned R1:R0
            /// shifted right by 5.
            /// </summary>
            public static void FUN_0209A1B4(RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry(34185652u);
                uint resumeBit = ctx.R14 & 0xFFFFFFFEu;
                if (LibRecomp.ARM9.Recomp.HasPendingResume)
                {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x209A1C0u)) goto L0;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x209A1D2u)) goto L1;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x209A1A0u, 5, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34185652u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34185652u);
                }
                uint stackTop = ctx.R13;
                uint frame = stackTop - 8u;
                Memory.Write32(frame, ctx.R3);
                Memory.Write32(frame + 4u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 2, true);
                ctx.R13 = stackTop - 8u;
                // Both branches leave R2 as R0-1 with wraparound, because the zero path computes
                // 0-1 as well. R0 = 0 gives 0xFFFFFFFF, and R0 = 10 gives 9.
                ctx.R2 = ctx.R0 - 1u;
                ctx.R1 = 0x0u;
                uint t8_a = ctx.R0;
                ctx.Z = t8_a == 0u;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x209A1C0u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x209A1A0u, 1, true);
                    ctx.R2 = ctx.R1 - 1u;
                }
                // L0 is also reached from a pending resume or when the popped return address
                // equals 0x209A1C0.
                L0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x209A1C0u, 9, true);
                ctx.R0 = ctx.R2;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x209A1E0u);
                ctx.R2 = 0x21A752Cu;
                // Only the low 5 bits of the byte are used, plus one, so R2 ranges over 1..32. A
                // byte of 0x25 gives 5 + 1 = 6.
                ctx.R3 = Memory.Read8(ctx.R2);
                ctx.R2 = 31u;
                ctx.R2 = ctx.R2 & ctx.R3;
                uint t12_a = ctx.R2;
                uint t12_b = 0x1u;
                uint t12_r = t12_a + t12_b;
                ctx.V = ((int)((t12_a ^ t12_r) & (t12_b ^ t12_r)) < 0);
                ctx.R2 = t12_r;
                // R2 is at most 32, so the arithmetic shift always yields R3 = 0, the zero high
                // word placed beside R2.
                uint t13 = (uint)((int)ctx.R2 >> 31);
                ctx.N = (int)t13 < 0;
                ctx.Z = t13 == 0u;
                ctx.C = (ctx.R2 & 0x40000000u) != 0;
                ctx.R3 = t13;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20185C8u, false);
                ctx.R14 = 34185683u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34185682u);
                Funcs.FUN_020185C8(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34185682u)) return;
                L1:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x209A1C0u, 7, true);
                // Forms (R1:R0) >> 5 as a 32-bit result. With R1 = 1 and R0 = 0x40, R2 = 0x2 |
                // 0x08000000 = 0x08000002.
                ctx.R2 = ctx.R0 >> 5;
                ctx.R1 = ctx.R1 << 27;
                ctx.R0 = 0x0u;
                ctx.R2 = ctx.R2 | ctx.R1;
                // 0 - 1 gives the mask 0xFFFFFFFF, so the AND leaves R2 unchanged. It only moves
                // the value into R0 and sets N and Z from it.
                uint t2 = ctx.R0;
                uint t3 = 0x1u;
                uint t4 = t2 - t3;
                ctx.C = t2 >= t3;
                ctx.V = ((int)((t2 ^ t3) & (t2 ^ t4)) < 0);
                ctx.R0 = t4;
                uint t5 = ctx.R0 & ctx.R2;
                ctx.N = (int)t5 < 0;
                ctx.Z = t5 == 0u;
                ctx.R0 = t5;
                // Pops R3 and the return address from the two-word frame and raises SP by 8.
                uint slot = ctx.R13;
                uint baseAddr = slot;
                ctx.R3 = Memory.Read32(baseAddr);
                uint returnAddr = Memory.Read32(baseAddr + 4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(baseAddr, 2, false);
                ctx.R13 = slot + 8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(returnAddr, (returnAddr & 1u) != 0);
                // A return other than to the entry LR either loops back to the call block at
                // 0x209A1C0 or is handled as a jump.
                if ((returnAddr & 0xFFFFFFFEu) != resumeBit)
                {
                    if ((returnAddr & 0xFFFFFFFEu) == 0x209A1C0u)
                    {
                        goto L0;
                    }
                    // Targets from 0x209A1B6 to 0x209A1E3 lie inside this function and raise
                    // JumpError.
                    if ((returnAddr & 0xFFFFFFFEu) - 0x209A1B6u < 46u)
                    {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_0209A1B4", 0x209A1DEu, returnAddr);
                    }
                    uint resumePC3 = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, returnAddr);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, resumePC3, resumeBit);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((returnAddr & 1u) << 5), 0xFF);
            }

            /// <summary>
            /// Performs the same computation as FUN_0209A1B4: R0-1, the 1..32 value from the byte
            /// at 0x21A752C, a call to FUN_020185C8, and a result of R1:R0 &gt;&gt; 5. Only its own
            /// resume and range addresses differ.
            /// </summary>
            public static void FUN_0209A1E4(RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry(34185700u);
                uint resumeBit = ctx.R14 & 0xFFFFFFFEu;
                if (LibRecomp.ARM9.Recomp.HasPendingResume)
                {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x209A1F0u)) goto L0;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x209A202u)) goto L1;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x209A1E0u, 5, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34185700u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34185700u);
                }
                uint stackTop = ctx.R13;
                uint frame = stackTop - 8u;
                Memory.Write32(frame, ctx.R3);
                Memory.Write32(frame + 4u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 2, true);
                ctx.R13 = stackTop - 8u;
                // R0 = 0 wraps to 0xFFFFFFFF on either branch, matching the R0-1 result for every
                // other input.
                ctx.R2 = ctx.R0 - 1u;
                ctx.R1 = 0x0u;
                uint t5_a = ctx.R0;
                ctx.Z = t5_a == 0u;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x209A1F0u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x209A1E0u, 1, true);
                    ctx.R2 = ctx.R1 - 1u;
                }
                L0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x209A1E0u, 8, true) + CPUTiming.FetchCycles(0x209A200u, 1, true);
                ctx.R0 = ctx.R2;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x209A210u);
                ctx.R2 = 0x21A752Cu;
                // The low 5 bits of the byte plus one, 1..32, go in R2, and R3 is cleared by the
                // shift of this small value.
                ctx.R3 = Memory.Read8(ctx.R2);
                ctx.R2 = 31u;
                ctx.R2 = ctx.R2 & ctx.R3;
                uint t33_a = ctx.R2;
                uint t33_b = 0x1u;
                uint t33_r = t33_a + t33_b;
                ctx.V = ((int)((t33_a ^ t33_r) & (t33_b ^ t33_r)) < 0);
                ctx.R2 = t33_r;
                uint t34 = (uint)((int)ctx.R2 >> 31);
                ctx.N = (int)t34 < 0;
                ctx.Z = t34 == 0u;
                ctx.C = (ctx.R2 & 0x40000000u) != 0;
                ctx.R3 = t34;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20185C8u, false);
                ctx.R14 = 34185731u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34185730u);
                Funcs.FUN_020185C8(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34185730u)) return;
                L1:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x209A200u, 7, true);
                // The low word of the 64-bit R1:R0 shifted right by 5. With R1 = 0 and R0 = 0x100,
                // the result is 0x8.
                ctx.R2 = ctx.R0 >> 5;
                ctx.R1 = ctx.R1 << 27;
                ctx.R0 = 0x0u;
                ctx.R2 = ctx.R2 | ctx.R1;
                uint t2 = ctx.R0;
                uint t3 = 0x1u;
                uint t4 = t2 - t3;
                ctx.C = t2 >= t3;
                ctx.V = ((int)((t2 ^ t3) & (t2 ^ t4)) < 0);
                ctx.R0 = t4;
                uint t5 = ctx.R0 & ctx.R2;
                ctx.N = (int)t5 < 0;
                ctx.Z = t5 == 0u;
                ctx.R0 = t5;
                uint slot = ctx.R13;
                uint baseAddr = slot;
                ctx.R3 = Memory.Read32(baseAddr);
                uint returnAddr = Memory.Read32(baseAddr + 4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(baseAddr, 2, false);
                ctx.R13 = slot + 8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(returnAddr, (returnAddr & 1u) != 0);
                // The return address 0x209A1F0 re-enters the call block. Targets from 0x209A1E6 to
                // 0x209A213 raise JumpError, and others leave through IndirectJump and TailJump.
                if ((returnAddr & 0xFFFFFFFEu) != resumeBit)
                {
                    if ((returnAddr & 0xFFFFFFFEu) == 0x209A1F0u)
                    {
                        goto L0;
                    }
                    if ((returnAddr & 0xFFFFFFFEu) - 0x209A1E6u < 46u)
                    {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_0209A1E4", 0x209A20Eu, returnAddr);
                    }
                    uint resumePC3 = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, returnAddr);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, resumePC3, resumeBit);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((returnAddr & 1u) << 5), 0xFF);
            }
        }
    }
}
