/*
 * Five Thumb routines of an ARM9 program run against a RecompContext register set, with their
 * cycle cost added to Scheduler.Cycles. FUN_020D7C08 and FUN_020D7C34 pick a word from the
 * halfword at R0+2 and store it at offset 28 of the block at 36156608. FUN_020D7C64 reads that
 * word back into R0. FUN_020D7C08 also calls either FUN_020D71AC or a function pointer held at
 * offset 40 of the same block, and FUN_020D7C4C and FUN_020D7C58 store R0 and R1 into the block at
 * 36156800. Each routine ends by checking its return target: the caller's address returns
 * normally, an address inside the routine resumes at a known label or throws Recomp.JumpError, and
 * any other address goes through Recomp.IndirectJump.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Numerics;

using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            // Thumb
            public static void FUN_020D7C08(RecompContext ctx)
            {
                // Reads the halfword at R0+2. If it is non-zero, stores 9 at offset 28 and calls
                // FUN_020D71AC with the halfword in R0. If it is zero, calls the pointer stored at
                // offset 40 when that pointer is non-zero, then stores 1 at offset 28. R3 and the
                // return address stay on the stack for the whole routine and are popped on either
                // exit.
                Recomp.NoteEntry(0x020D7C08);
                // Bit 0 is dropped so the caller's address can be compared with popped or register
                // targets whichever instruction set they mark.
                uint __returnThumb = ctx.R14 & 0xFFFFFFFEu;
                // A pending resume re-enters mid-routine: 0x020D7C1C and 0x020D7C28 follow the two
                // calls, and 0x020D7C1E starts the pointer path.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x020D7C1C)) goto __resume_L0;
                    if (Recomp.TakePendingResume(0x020D7C1E)) goto __resume_L1;
                    if (Recomp.TakePendingResume(0x020D7C28)) goto __resume_L2;
                }
                // Adds this block's fetch cost, then runs any scheduler events that have fallen
                // due before going on.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7C00, 4, true);
                Recomp.NoteBlock(ctx, 0x020D7C08);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020D7C08);
                // Pushes R3 at SP-8 and R14 at SP-4; both words are written before SP drops by 8,
                // and the exits pop them in the same order.
                uint __spDelta = ctx.R13;
                uint r1t8 = (uint)ctx.R13 - 8;
                Memory.Write32(r1t8, (uint)ctx.R3);
                Memory.Write32(r1t8 + 4, (uint)ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r1t8, 2, true);
                ctx.R13 = (uint)__spDelta - 8;
                // Zero-extended, so R2 lies in 0 to 65535.
                ctx.R2 = Loads.Halfword(ctx.R0 + 2);
                uint r1 = (uint)(ctx.R2);
                ctx.Z = r1 == (0 & 0xFFFFFFFF);
                // A zero halfword skips the FUN_020D71AC call entirely.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020D7C1E, true);
                    goto __resume_L1;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7C00, 6, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D7C30);
                // Stores 9 at offset 28 before the call; FUN_020D7C64 returns this word.
                ctx.R0 = 36156608;
                ctx.R1 = 9;
                Memory.Write32(ctx.R0 + 28, (uint)ctx.R1);
                // Adding zero copies R2 to R0 with N and Z taken from it; since the sum equals R2,
                // C and V always come out clear. For example, halfword 5 gives R0 = 5 with N and Z
                // clear.
                uint r1_1 = (uint)(ctx.R2) + (uint)(0);
                ctx.N = ((int)(r1_1)) < 0;
                ctx.Z = r1_1 == 0;
                ctx.C = r1_1 < (uint)(ctx.R2);
                ctx.V = (int)(((ctx.R2 ^ r1_1) & (0 ^ r1_1)) & 0x80000000U) < 0;
                ctx.R0 = r1_1;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D71AC, true);
                // The return address is 0x020D7C1C with bit 0 set to mark Thumb; the active-call
                // push and pop bracket the call at that address.
                ctx.R14 = 0x020D7C1D;
                Recomp.PushActiveCall(0x020D7C1C);
                Funcs.FUN_020D71AC(ctx);
                Recomp.PopActiveCall();
                // If an unwind is running and can't resume at 0x020D7C1C, the routine returns at
                // once without popping its saved frame.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D7C1C)) return;
            __resume_L0:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020D7C00, 1, true);
                // Pops R3 and the saved return address, then raises SP by 8.
                __spDelta = ctx.R13;
                uint r1_3 = (uint)ctx.R13;
                ctx.R3 = Memory.Read32(r1_3);
                uint r1_4 = Memory.Read32(r1_3 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r1_3, 2, false);
                ctx.R13 = (uint)__spDelta + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(r1_4, (r1_4 & 1) != 0);
                // A popped target other than the caller's address is matched against the routine's
                // labels. One inside 0x020D7C0A..0x020D7C33 that matches none throws. One outside
                // goes to Recomp.IndirectJump, and Recomp.TailJump then gets R14 as read before
                // that jump.
                if ((r1_4 & 0xFFFFFFFEu) != __returnThumb)
                {
                    switch (r1_4 & 0xFFFFFFFEu)
                    {
                        case 0x020D7C1E: goto __resume_L1;
                        case 0x020D7C28: goto __resume_L2;
                        default: break;
                    }
                    if ((r1_4 & 0xFFFFFFFEu) >= 0x020D7C0A && (r1_4 & 0xFFFFFFFEu) < 0x020D7C34) throw Recomp.JumpError("FUN_020D7C08", 0x020D7C1C, r1_4);
                    uint r14_thumb = ctx.R14;
                    Recomp.IndirectJump(ctx, r1_4);
                    Recomp.TailJump(ctx, r14_thumb, __returnThumb);
                }
                // Clears CPSR bit 5 (T) and sets it from bit 0 of the return address, so the state
                // matches the instruction set of the return target.
                ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((r1_4 & 1) << 5), 0xFF);
                return;
            __resume_L1:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7C00, 1, true) + CPUTiming.FetchCycles(0x020D7C20, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D7C30);
                ctx.R1 = 36156608;
                ctx.R1 = Loads.Word(ctx.R1 + 40);
                uint r1_b = (uint)ctx.R1;
                uint r2_b = 0;
                uint r1_6 = r1_b - r2_b;
                ctx.N = ((int)(r1_6)) < 0;
                ctx.Z = r1_6 == 0;
                ctx.C = r1_b >= r2_b;
                ctx.V = (int)(((r1_b ^ r2_b) & (r1_b ^ r1_6)) & 0x80000000U) < 0;
                // A zero word means there is no pointer, so the call is skipped.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020D7C28, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7C20, 1, true);
                    uint r1_e = (uint)ctx.R1;
                    // R14 = 0x020D7C29, so the callee returns to 0x020D7C28 in Thumb. Bit 0 of the
                    // target picks the jump cost, and Recomp.LookupFunc supplies the routine for
                    // that address.
                    ctx.R14 = 0x020D7C29;
                    Scheduler.Cycles += CPUTiming.JumpCycles(r1_e, (r1_e & 1) != 0);
                    ctx.R14 = 0x020D7C29;
                    Recomp.LookupFunc(r1_e).Invoke(ctx);
                    // As after the first call, an unwind that can't resume here returns before the
                    // epilogue.
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D7C28)) return;
                }
            __resume_L2:
                uint r1_d;
                // Epilogue: stores 1 at offset 28 and pops R3 and the return address. A popped
                // 0x020D7C1E restarts the pointer path, and 0x020D7C28 repeats the epilogue on the
                // next 8 stack bytes; for example, a popped 0x020D7C29 masks to 0x020D7C28 and
                // loops once more.
                do
                {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020D7C20, 4, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D7C30);
                    ctx.R0 = 36156608;
                    uint r0 = 1;
                    ctx.N = ((int)(r0)) < 0;
                    ctx.Z = r0 == 0;
                    ctx.R1 = r0;
                    Memory.Write32(ctx.R0 + 28, (uint)ctx.R1);
                    uint r1_c = (uint)ctx.R13;
                    uint r2_c = r1_c;
                    ctx.R3 = Memory.Read32(r2_c);
                    r1_d = Memory.Read32(r2_c + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(r2_c, 2, false);
                    ctx.R13 = r1_c + 8;
                    Scheduler.Cycles += CPUTiming.JumpCycles(r1_d, (r1_d & 1) != 0);
                    if ((r1_d & 0xFFFFFFFEu) == __returnThumb) goto __resume_L3;
                    if ((r1_d & 0xFFFFFFFEu) == 0x020D7C1E) goto __resume_L1;
                } while ((r1_d & 0xFFFFFFFEu) == 0x020D7C28);
                // Any remaining target inside the routine throws; targets outside it leave through
                // Recomp.IndirectJump.
                if ((r1_d & 0xFFFFFFFEu) >= 0x020D7C0A && (r1_d & 0xFFFFFFFEu) < 0x020D7C34) throw Recomp.JumpError("FUN_020D7C08", 0x020D7C2E, r1_d);
                uint r14_thumb_1 = ctx.R14;
                Recomp.IndirectJump(ctx, r1_d);
                Recomp.TailJump(ctx, r14_thumb_1, __returnThumb);
            __resume_L3:
                ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((r1_d & 1) << 5), 0xFF);
            }
            // Thumb
            public static void FUN_020D7C34(RecompContext ctx)
            {
                // Stores 10 at offset 28 of the block at 36156608 when the halfword at R0+2 is
                // non-zero, and 0 when it is zero; for example, halfword 3 stores 10. Nothing is
                // saved on the stack, the routine returns through R14, and R0 ends holding the
                // block address.
                Recomp.NoteEntry(0x020D7C34);
                uint __returnThumb = ctx.R14 & 0xFFFFFFFEu;
                if (Recomp.HasPendingResume)
                {
                    // 0x020D7C3E resumes at the zero case and 0x020D7C40 at the shared store.
                    if (Recomp.TakePendingResume(0x020D7C3E)) goto __resume_L0;
                    if (Recomp.TakePendingResume(0x020D7C40)) goto __resume_L1;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7C20, 3, true);
                Recomp.NoteBlock(ctx, 0x020D7C34);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020D7C34);
                // R0 is overwritten by the halfword, so the address passed in R0 is not kept.
                ctx.R0 = Loads.Halfword(ctx.R0 + 2);
                uint r0 = (uint)(ctx.R0);
                uint r1 = 0;
                // Flags for a compare with zero: N is left unchanged and C is always set.
                uint __rtemp0 = r0 - r1;
                ctx.Z = __rtemp0 == 0;
                ctx.C = r0 >= r1;
                ctx.V = (int)(((r0 ^ r1) & (r0 ^ __rtemp0)) & 0x80000000U) < 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020D7C3E, true);
                     goto __resume_L0;
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7C20, 2, true);
                    // Non-zero halfword: R1 = 10, with N and Z set from it.
                    r0 = 10;
                    ctx.N = ((int)(r0)) < 0;
                    ctx.Z = r0 == 0;
                    ctx.R1 = r0;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020D7C40, true);
                     goto __resume_L1;
                }
            __resume_L0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7C20, 1, true);
                // Zero halfword: R1 = 0.
                uint r1_0 = 0;
                ctx.N = ((int)(r1_0)) < 0;
                ctx.Z = r1_0 == 0;
                ctx.R1 = r1_0;
            __resume_L1:
                uint r14_ret;
                // Stores R1 at offset 28 and returns via R14. A target of 0x020D7C3E re-runs the
                // zero case, and 0x020D7C40 repeats the store.
                do
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7C40, 3, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D7C48);
                    ctx.R0 = 36156608;
                    Memory.Write32(ctx.R0 + 28, (uint)ctx.R1);
                    r14_ret = (uint)ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(r14_ret, (r14_ret & 1) != 0);
                    if ((r14_ret & 0xFFFFFFFEu) == __returnThumb) goto __resume_L2;
                    if ((r14_ret & 0xFFFFFFFEu) == 0x020D7C3E) goto __resume_L0;
                } while ((r14_ret & 0xFFFFFFFEu) == 0x020D7C40);
                // Targets in 0x020D7C36..0x020D7C4B that match no label throw; targets outside the
                // routine go to Recomp.IndirectJump and then Recomp.TailJump.
                if ((r14_ret & 0xFFFFFFFEu) >= 0x020D7C36 && (r14_ret & 0xFFFFFFFEu) < 0x020D7C4C) throw Recomp.JumpError("FUN_020D7C34", 0x020D7C44, r14_ret);
                uint r14_thumb = ctx.R14;
                Recomp.IndirectJump(ctx, r14_ret);
                Recomp.TailJump(ctx, r14_thumb, __returnThumb);
            __resume_L2:
                ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((ctx.R14 & 1) << 5), 0xFF);
            }
            // Thumb
            public static void FUN_020D7C4C(RecompContext ctx)
            {
                // Stores R0 at offset 8 of the block at 36156800 and returns; R1 is left holding
                // the block address.
                Recomp.NoteEntry(0x020D7C4C);
                uint __returnThumb = ctx.R14 & 0xFFFFFFFEu;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7C40, 3, true);
                Recomp.NoteBlock(ctx, 0x020D7C4C);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020D7C4C);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D7C54);
                ctx.R1 = 36156800;
                Memory.Write32(ctx.R1 + 8, (uint)ctx.R0);
                uint r14_thumb = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(r14_thumb, (r14_thumb & 1) != 0);
                // A return target other than the caller's address throws if it lies in
                // 0x020D7C4E..0x020D7C57, and otherwise leaves through Recomp.IndirectJump.
                if ((r14_thumb & 0xFFFFFFFEu) != __returnThumb)
                {
                    if ((r14_thumb & 0xFFFFFFFEu) >= 0x020D7C4E && (r14_thumb & 0xFFFFFFFEu) < 0x020D7C58) throw Recomp.JumpError("FUN_020D7C4C", 0x020D7C50, r14_thumb);
                    uint r14_thumb_1 = ctx.R14;
                    Recomp.IndirectJump(ctx, r14_thumb);
                    Recomp.TailJump(ctx, r14_thumb_1, __returnThumb);
                }
                ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((ctx.R14 & 1) << 5), 0xFF);
            }
            // Thumb
            public static void FUN_020D7C58(RecompContext ctx)
            {
                // Stores R0 as a word at offset 0 of the block at 36156800 and the low 16 bits of
                // R1 at offset 4; R2 is left holding the block address.
                Recomp.NoteEntry(0x020D7C58);
                uint __returnThumb = ctx.R14 & 0xFFFFFFFEu;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7C40, 4, true);
                Recomp.NoteBlock(ctx, 0x020D7C58);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020D7C58);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D7C60);
                ctx.R2 = 36156800;
                Memory.Write32(ctx.R2, (uint)ctx.R0);
                // Only the low half of R1 is kept: R1 = 0x12345 stores 0x2345.
                Memory.Write16(ctx.R2 + 4, (ushort)ctx.R1);
                uint r14_thumb = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(r14_thumb, (r14_thumb & 1) != 0);
                // Same return check as FUN_020D7C4C, with the inside range 0x020D7C5A..0x020D7C63.
                if ((r14_thumb & 0xFFFFFFFEu) != __returnThumb)
                {
                    if ((r14_thumb & 0xFFFFFFFEu) >= 0x020D7C5A && (r14_thumb & 0xFFFFFFFEu) < 0x020D7C64) throw Recomp.JumpError("FUN_020D7C58", 0x020D7C5E, r14_thumb);
                    uint r14_thumb_1 = ctx.R14;
                    Recomp.IndirectJump(ctx, r14_thumb);
                    Recomp.TailJump(ctx, r14_thumb_1, __returnThumb);
                }
                ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((ctx.R14 & 1) << 5), 0xFF);
            }
            // Thumb
            public static void FUN_020D7C64(RecompContext ctx)
            {
                // Returns in R0 the word at offset 28 of the block at 36156608, which FUN_020D7C08
                // and FUN_020D7C34 write (9, 1, 10 or 0 on their paths).
                Recomp.NoteEntry(0x020D7C64);
                uint __returnThumb = ctx.R14 & 0xFFFFFFFEu;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7C60, 3, true);
                Recomp.NoteBlock(ctx, 0x020D7C64);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020D7C64);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D7C6C);
                ctx.R0 = 36156608;
                ctx.R0 = Loads.Word(ctx.R0 + 28);
                uint r14_thumb = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(r14_thumb, (r14_thumb & 1) != 0);
                // Same return check as the routines above, throwing for targets in
                // 0x020D7C66..0x020D7C6F.
                if ((r14_thumb & 0xFFFFFFFEu) != __returnThumb)
                {
                    if ((r14_thumb & 0xFFFFFFFEu) >= 0x020D7C66 && (r14_thumb & 0xFFFFFFFEu) < 0x020D7C70) throw Recomp.JumpError("FUN_020D7C64", 0x020D7C68, r14_thumb);
                    uint r14_thumb_1 = ctx.R14;
                    Recomp.IndirectJump(ctx, r14_thumb);
                    Recomp.TailJump(ctx, r14_thumb_1, __returnThumb);
                }
                ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((ctx.R14 & 1) << 5), 0xFF);
            }
        }
    }
}
