/*
 * Keeps a key cached at 0x2273CC8 + 0xC and, when the key in R1 differs, reloads a byte buffer at
 * 0x2273D78 through four calls that all receive the R0 this function was given. First the new key
 * is stored and FUN_02006E64 is called with R1 = 2 and R2 = 0. Then FUN_02006E7C is called on the
 * 4 bytes at the stack top, and that word is saved at 0x2273CC8 + 8. Next FUN_02006E64 is called
 * with R1 = 0 and R2 = 0, and FUN_02006E7C with R1 = 0x2273D78 and R2 = that word. Finally a zero
 * byte is written just after that many bytes. A matching key skips all of it; both paths return R0
 * = 1.
 */
using System;
using System.Runtime;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_020D09FC(RecompContext ctx)
            {
                Recomp.NoteEntry(0x20D09FCu);
                uint guestReturnAddress = ctx.R14 & 0XFFFFFFFEu;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x20D0A14u)) goto Resume_0x20D0A14;
                    if (Recomp.TakePendingResume(0x20D0A1Eu)) goto Resume_0x20D0A1E;
                    if (Recomp.TakePendingResume(0x20D0A2Cu)) goto Resume_0x20D0A2C;
                    if (Recomp.TakePendingResume(0x20D0A38u)) goto Resume_0x20D0A38;
                    if (Recomp.TakePendingResume(0x20D0A3Cu)) goto Resume_0x20D0A3C;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20D09E0u, 2, true) + CPUTiming.FetchCycles(0x20D0A00u, 4, true);
                Recomp.NoteBlock(ctx, 0x20D09FCu);
                if ((Scheduler.Cycles >= Scheduler.NextEvent)) Recomp.HandleEvents(ctx, 0x20D09FCu);
                // Pushes R2–R6 and R14 as 24 bytes below SP, lowest register lowest; the slot at
                // the new SP, holding the entry R2, later serves as the 4-byte area handed to
                // FUN_02006E7C.
                uint sp = ctx.R13;
                uint stackAddress_0 = sp - 0x18u;
                Memory.Write32(stackAddress_0, ctx.R2);
                Memory.Write32(stackAddress_0 + 0x4, ctx.R3);
                Memory.Write32(stackAddress_0 + 0x8, ctx.R4);
                Memory.Write32(stackAddress_0 + 0xc, ctx.R5);
                Memory.Write32(stackAddress_0 + 0x10, ctx.R6);
                Memory.Write32(stackAddress_0 + 0x14, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(stackAddress_0, 6, true);
                ctx.R13 = sp - 0x18u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20D0A40u);
                // R4 stays the base 0x2273CC8 for the rest of the function, and R5 keeps the entry
                // R0 across the first three calls.
                ctx.R4 = 0x2273CC8u;
                ctx.R5 = ctx.R0;
                ctx.R2 = Word(ctx.R4 + 0xcu);
                uint cmp_0 = ctx.R2;
                uint cmp_1 = ctx.R1;
                uint diff_0 = (cmp_0 - cmp_1);
                ctx.Z = (diff_0 == 0u);
                ctx.C = (cmp_0 >= cmp_1);
                int overflowIn_0 = (int)((cmp_0 ^ cmp_1) & (cmp_0 ^ diff_0));
                ctx.V = (overflowIn_0 < 0);
                // Equal key: nothing is reloaded and control goes straight to the pop and return
                // with R0 = 1, so R2 comes back with its entry value.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20D0A3Cu, true);
                    goto Resume_0x20D0A3C;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20D0A00u, 6, true);
                // The new key is recorded before any call; R6 is zeroed here and is what gets
                // written as the terminator byte after the last call.
                Memory.Write32(ctx.R4 + 0xcu, ctx.R1);
                ctx.R1 = 0x2u;
                ctx.R2 = 0x0u;
                uint val_1 = 0x0u;
                ctx.N = ((int)val_1 < 0);
                ctx.Z = (val_1 == 0u);
                ctx.R6 = val_1;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2006E64u, true);
                // Return address with bit 0 set, marking the caller as Thumb code; the label after
                // the call is the point a pending resume re-enters at.
                ctx.R14 = 0x20D0A15u;
                Recomp.PushActiveCall(0x20D0A14u);
                Funcs.FUN_02006E64(ctx);
                Recomp.PopActiveCall();
                // While unwinding, this frame returns unless the resume target is this call site,
                // in which case execution carries on at the label below.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20D0A14u))
                    return;
                Resume_0x20D0A14:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20D0A00u, 5, true);
                // R0 is reloaded from R5 as an add of zero, so C and V come out clear; N and Z are
                // then set by the move of 4 into R2.
                uint origValue_0 = ctx.R5;
                uint addend_0 = 0x0u;
                uint result_0 = (origValue_0 + addend_0);
                ctx.C = (result_0 < origValue_0);
                ctx.V = (int)((origValue_0 ^ result_0) & (addend_0 ^ result_0)) < 0;
                ctx.R0 = result_0;
                // R1 = SP hands FUN_02006E7C the stack slot that held the pushed R2, with R2 = 4.
                ctx.R1 = ctx.R13;
                uint val_2 = 0x4u;
                ctx.N = ((int)val_2 < 0);
                ctx.Z = (val_2 == 0u);
                ctx.R2 = val_2;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2006E7Cu, true);
                ctx.R14 = 0x20D0A1Fu;
                Recomp.PushActiveCall(0x20D0A1Eu);
                Funcs.FUN_02006E7C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20D0A1Eu))
                    return;
                Resume_0x20D0A1E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20D0A00u, 1, true) + CPUTiming.FetchCycles(0x20D0A20u, 6, true);
                // The word in that slot is stored at 0x2273CC8 + 8; the pop later reloads R2 from
                // this same slot, so on this path R2 is returned holding that word.
                ctx.R0 = Word(ctx.R13);
                ctx.R1 = 0x0u;
                Memory.Write32(ctx.R4 + 0x8u, ctx.R0);
                uint origValue_1 = ctx.R5;
                uint addend_1 = 0x0u;
                uint result_1 = (origValue_1 + addend_1);
                ctx.C = (result_1 < origValue_1);
                ctx.V = (int)((origValue_1 ^ result_1) & (addend_1 ^ result_1)) < 0;
                ctx.R0 = result_1;
                uint val_3 = 0x0u;
                ctx.N = ((int)val_3 < 0);
                ctx.Z = (val_3 == 0u);
                ctx.R2 = val_3;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2006E64u, true);
                ctx.R14 = 0x20D0A2Du;
                Recomp.PushActiveCall(0x20D0A2Cu);
                Funcs.FUN_02006E64(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20D0A2Cu))
                    return;
                Resume_0x20D0A2C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20D0A20u, 6, true);
                ctx.R0 = ctx.R5;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20D0A44u);
                // R5 now holds 0x2273D78, passed as R1 with R2 = the word at 0x2273CC8 + 8, and
                // kept as the base for the terminator write after the call.
                ctx.R5 = 0x2273D78u;
                ctx.R2 = Word(ctx.R4 + 0x8u);
                uint origValue_2 = ctx.R5;
                uint addend_2 = 0x0u;
                uint result_2 = (origValue_2 + addend_2);
                ctx.N = ((int)result_2 < 0);
                ctx.Z = (result_2 == 0u);
                ctx.C = (result_2 < origValue_2);
                ctx.V = (int)((origValue_2 ^ result_2) & (addend_2 ^ result_2)) < 0;
                ctx.R1 = result_2;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2006E7Cu, true);
                ctx.R14 = 0x20D0A39u;
                Recomp.PushActiveCall(0x20D0A38u);
                Funcs.FUN_02006E7C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20D0A38u))
                    return;
                Resume_0x20D0A38:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20D0A20u, 2, true);
                ctx.R0 = Word(ctx.R4 + 0x8u);
                // Writes the low byte of R6 (zero) at 0x2273D78 plus the stored word; e.g. a word
                // of 0x10 puts the zero at 0x2273D88.
                uint writeAddress_0 = ctx.R5 + ctx.R0;
                Memory.Write8(writeAddress_0, (byte)ctx.R6);
                Resume_0x20D0A3C:
                uint returnAddress_0;
                while (true)
                {
                    // Both paths meet here: R0 = 1, then the six pushed words are reloaded and SP
                    // moves back up by 0x18.
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20D0A20u, 2, true);
                    uint val_4 = 0x1u;
                    ctx.N = ((int)val_4 < 0);
                    ctx.Z = (val_4 == 0u);
                    ctx.R0 = val_4;
                    uint sp_0 = ctx.R13;
                    uint stackAddress_1 = sp_0;
                    ctx.R2 = Memory.Read32(stackAddress_1);
                    ctx.R3 = Memory.Read32(stackAddress_1 + 0x4);
                    ctx.R4 = Memory.Read32(stackAddress_1 + 0x8);
                    ctx.R5 = Memory.Read32(stackAddress_1 + 0xc);
                    ctx.R6 = Memory.Read32(stackAddress_1 + 0x10);
                    // The pushed R14 is popped straight into the return address, as a pop into PC
                    // does.
                    returnAddress_0 = Memory.Read32(stackAddress_1 + 0x14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(stackAddress_1, 6, false);
                    ctx.R13 = sp_0 + 0x18u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress_0, (returnAddress_0 & 0x1u) != 0u);
                    // A popped address other than the entry return address is dispatched as an
                    // indirect jump; 0x20D0A3C is the one label reached this way, and other
                    // addresses from 0x20D09FE to 0x20D0A47 raise a jump error.
                    if ((returnAddress_0 & 0xFFFFFFFEu) != guestReturnAddress)
                    {
                        switch (returnAddress_0 & 0xfffffffeu)
                        {
                            case 0x20d0a3cu:
                            {
                                goto Resume_0x20D0A3C;
                            }
                            default:
                            {
                                if ((returnAddress_0 & 0xFFFFFFFEu) - 0x20D09FEu < 74u)
                                    throw Recomp.JumpError("FUN_020D09FC", 0x20D0A3Eu, returnAddress_0);
                                break;
                            }
                        }
                        uint tailReturnAddress_0 = ctx.R14;
                        Recomp.IndirectJump(ctx, returnAddress_0);
                        Recomp.TailJump(ctx, tailReturnAddress_0, guestReturnAddress);
                    }
                    break;
                }
                // The Thumb bit comes from the popped address, not from R14, since R14 was not
                // reloaded by the pop.
                ctx.WriteCPSR((ctx.CPSR & 0xffffffdfu) | ((returnAddress_0 & 0x1u) << 5), 0xFF);
                return;
            }
        }
    }
}
