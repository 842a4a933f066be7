/*
 * Emulates an ARM Thumb routine on a RecompContext and charges each fetch, load and branch to
 * Scheduler.Cycles. It saves R4-R7 and LR on the emulated stack, reserves another 20 bytes and
 * then takes one of two paths depending on whether R0 is zero. Each path fills the reserved area
 * with five words, calls FUN_020597A4 and stores its result at offset 80 of a fixed address. The
 * zero path also calls a function pointer loaded from memory, then FUN_02057FD8 and FUN_020251A4.
 * Each path ends by rewriting the low two bits of two halfwords at a fixed address. Every call is
 * followed by a resume label, and the pending-resume checks at entry use these labels so an unwind
 * can re-enter the routine just after a call.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using RecompiledFuncs.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_02059BAC(RecompContext ctx)
            {
                Recomp.NoteEntry(0x02059BACu);
                // Holds the caller's return address with the Thumb bit cleared. The epilogue
                // compares the popped LR against it to tell a plain return from any other jump.
                uint entryLR = ctx.R14 & ~1u;
                // On re-entry after an unwind, each post-call address is offered to
                // TakePendingResume in turn. The first one it accepts jumps straight to its label,
                // which skips the prologue, because the saved registers and stack frame are
                // already in emulated memory.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x02059BD4u)) goto ret_02059BD4;
                    if (Recomp.TakePendingResume(0x02059BEEu)) goto ret_02059BEE;
                    if (Recomp.TakePendingResume(0x02059C12u)) goto ret_02059C12;
                    if (Recomp.TakePendingResume(0x02059C1Eu)) goto ret_02059C1E;
                    if (Recomp.TakePendingResume(0x02059C28u)) goto ret_02059C28;
                    if (Recomp.TakePendingResume(0x02059C40u)) goto ret_02059C40;
                    if (Recomp.TakePendingResume(0x02059C52u)) goto ret_02059C52;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02059BA0u, 4, thumb: true);
                Recomp.NoteBlock(ctx, 0x02059BACu);
                // Pending scheduler events run as soon as the cycle count reaches NextEvent,
                // before the routine touches the stack.
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02059BACu);
                uint sp = ctx.R13;
                uint ea = sp - 20u;
                // Pushes R4, R5, R6, R7 and LR as five consecutive words. R4 goes at the lowest
                // address, sp-20, and LR at sp-4.
                Memory.Write32(ea, ctx.R4);
                Memory.Write32(ea + 4u, ctx.R5);
                Memory.Write32(ea + 8u, ctx.R6);
                Memory.Write32(ea + 12u, ctx.R7);
                Memory.Write32(ea + 16u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ea, 5, true);
                ctx.R13 = sp - 20u;
                // Reserves a second 20-byte area below the saved registers, so R13 ends 40 bytes
                // below its entry value. Each path writes its five words at R13+0 to R13+16 into
                // this area.
                ctx.R13 -= 20u;
                uint op1 = ctx.R0;
                uint op2 = 0u;
                uint result = op1 - op2;
                ctx.Z = result == 0u;
                // Comparing against 0 makes op1 equal to result, so this expression always yields
                // false.
                ctx.V = (((op1 ^ op2) & (op1 ^ result)) >> 31) != 0u;
                // A zero R0 selects the path at 0x02059BEE. Any other value falls through to the
                // shorter path.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02059BEEu, thumb: true);
                    goto ret_02059BEE;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02059BA0u, 6, thumb: true) + CPUTiming.FetchCycles(0x02059BC0u, 10, thumb: true);
                ctx.R0 = 2u;
                // 2 << 14 = 32768, which is stored as the first word of the reserved area.
                ctx.R0 <<= (int)14u;
                Memory.Write32(ctx.R13 + 0u, ctx.R0);
                ctx.R0 = 6u;
                uint op10 = ctx.R0;
                uint op11 = 12u & 0xFFu;
                ctx.R0 = (uint)(op10 << (int)op11);
                // C receives bit 20 of the value 6, which is 0. The register R0 becomes 6 << 12 =
                // 24576.
                ctx.C = ((op10 >> (int)(32u - op11)) & 1u) != 0u;
                Memory.Write32(ctx.R13 + 4u, ctx.R0);
                ctx.R2 = 3u;
                Memory.Write32(ctx.R13 + 8u, ctx.R2);
                ctx.R4 = 2u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02059C58u);
                ctx.R0 = 35216388u;
                Memory.Write32(ctx.R13 + 12u, ctx.R4);
                ctx.R1 = 1u;
                uint op14 = 0u;
                ctx.N = (((int)op14) >> 31) != 0u;
                ctx.Z = op14 == 0u;
                ctx.R3 = op14;
                Memory.Write32(ctx.R13 + 16u, ctx.R1);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020597A4u, thumb: true);
                ctx.R14 = 0x02059BD5u;
                // PushActiveCall and PopActiveCall record 0x02059BD4 as the active call site. If
                // an unwind is under way and TryResumeAt refuses this address, the method returns
                // at once instead of running the rest of the code.
                Recomp.PushActiveCall(0x02059BD4u);
                Funcs.FUN_020597A4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02059BD4u)) return;
            ret_02059BD4: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02059BC0u, 6, thumb: true) + CPUTiming.FetchCycles(0x02059BE0u, 7, thumb: true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02059C5Cu);
                ctx.R1 = 35215784u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02059C60u);
                ctx.R2 = 67112970u;
                // Stores the value that FUN_020597A4 returned in R0 at offset 80 of the fixed
                // address. The zero path later reads it back from there.
                Memory.Write32(ctx.R1 + 80u, ctx.R0);
                ctx.R1 = Loads.Halfword(ctx.R2 + 0u);
                ctx.R0 = 3u;
                // Clears the low two bits of the first halfword and writes it back. For example,
                // 0x0103 becomes 0x0100.
                ctx.R1 &= ~ctx.R0;
                Memory.Write16(ctx.R2 + 0u, (ushort)ctx.R1);
                ctx.R1 = Loads.Halfword(ctx.R2 + 4u);
                ctx.R1 &= ~ctx.R0;
                uint op15 = ctx.R1;
                uint op16 = 0u;
                uint result2 = op15 + op16;
                ctx.C = result2 < op15;
                ctx.V = (((op15 ^ result2) & (op16 ^ result2)) >> 31) != 0u;
                ctx.R0 = result2;
                // The second halfword has its low two bits cleared and then R4 ORed in; R4 was set
                // to 2 before the call. For example, 0x1F03 becomes 0x1F02. This path therefore
                // leaves the low bits at 0 in the first halfword and 2 in the second.
                uint op17 = ctx.R0 | ctx.R4;
                ctx.N = (((int)op17) >> 31) != 0u;
                ctx.Z = op17 == 0u;
                ctx.R0 = op17;
                Memory.Write16(ctx.R2 + 4u, (ushort)ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02059C52u, thumb: true);
                goto ret_02059C52;
            ret_02059BEE: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02059BE0u, 9, thumb: true) + CPUTiming.FetchCycles(0x02059C00u, 9, thumb: true);
                ctx.R0 = 2u;
                ctx.R0 <<= (int)14u;
                Memory.Write32(ctx.R13 + 0u, ctx.R0);
                ctx.R0 = 6u;
                uint op20 = ctx.R0;
                uint op21 = 12u & 0xFFu;
                ctx.R0 = (uint)(op20 << (int)op21);
                ctx.C = ((op20 >> (int)(32u - op21)) & 1u) != 0u;
                // R6 = 3 and R7 = 0 are set up for use after the calls. They go into the stack
                // words and the FUN_02057FD8 and FUN_020251A4 argument setup.
                ctx.R6 = 3u;
                Memory.Write32(ctx.R13 + 4u, ctx.R0);
                ctx.R4 = 2u;
                Memory.Write32(ctx.R13 + 8u, ctx.R6);
                ctx.R7 = 0u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02059C58u);
                ctx.R0 = 35216388u;
                Memory.Write32(ctx.R13 + 12u, ctx.R4);
                ctx.R1 = 1u;
                ctx.R2 = 3u;
                uint op24 = 0u;
                ctx.N = (((int)op24) >> 31) != 0u;
                ctx.Z = op24 == 0u;
                ctx.R3 = op24;
                // The fifth stack word is 0 on this path, where the non-zero path stores 1, and R2
                // is 3 here as well.
                Memory.Write32(ctx.R13 + 16u, ctx.R7);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020597A4u, thumb: true);
                ctx.R14 = 0x02059C13u;
                Recomp.PushActiveCall(0x02059C12u);
                Funcs.FUN_020597A4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02059C12u)) return;
            ret_02059C12: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02059C00u, 6, thumb: true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02059C5Cu);
                ctx.R1 = 35215784u;
                Memory.Write32(ctx.R1 + 80u, ctx.R0);
                // R5 takes the halfword at offset 20 of the value returned in R0 and is later
                // passed on as R1 to FUN_02057FD8.
                ctx.R5 = Loads.Halfword(ctx.R0 + 20u);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02059C64u);
                ctx.R0 = 34489136u;
                // Loads a function address from offset 28 of a fixed address. Bit 0 of that
                // address selects Thumb timing, and LookupFunc resolves it to a handler.
                ctx.R0 = Loads.Word(ctx.R0 + 28u);
                uint op30 = ctx.R0;
                ctx.R14 = 0x02059C1Fu;
                Scheduler.Cycles += CPUTiming.JumpCycles(op30, (op30 & 1u) != 0u);
                ctx.R14 = 0x02059C1Fu;
                Recomp.LookupFunc(op30)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02059C1Eu)) return;
            ret_02059C1E: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02059C00u, 1, thumb: true) + CPUTiming.FetchCycles(0x02059C20u, 4, thumb: true);
                uint op31 = ctx.R5;
                uint op32 = 0u;
                uint result3 = op31 + op32;
                ctx.V = (((op31 ^ result3) & (op32 ^ result3)) >> 31) != 0u;
                ctx.R1 = result3;
                ctx.R2 = 0u;
                // R3 = R6 << 8 = 3 << 8 = 768. C is bit 24 of R6, which is 0 for the value 3.
                uint op33 = ctx.R6 << (int)8u;
                ctx.N = (((int)op33) >> 31) != 0u;
                ctx.Z = op33 == 0u;
                ctx.C = ((ctx.R6 >> 24) & 1u) != 0u;
                ctx.R3 = op33;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02057FD8u, thumb: true);
                ctx.R14 = 0x02059C29u;
                Recomp.PushActiveCall(0x02059C28u);
                Funcs.FUN_02057FD8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02059C28u)) return;
            ret_02059C28: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02059C20u, 12, thumb: true);
                ctx.R0 = 1u;
                // The stack words become 1, R4 (2) and R7 (0) before the call to FUN_020251A4,
                // with R2 = 32 and R3 = 24.
                Memory.Write32(ctx.R13 + 0u, ctx.R0);
                Memory.Write32(ctx.R13 + 4u, ctx.R4);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02059C5Cu);
                ctx.R1 = 35215784u;
                Memory.Write32(ctx.R13 + 8u, ctx.R7);
                // R1 is loaded through the pointer stored at offset 80 earlier, taking the word at
                // offset 8 of the object it points to.
                ctx.R1 = Loads.Word(ctx.R1 + 80u);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02059C68u);
                ctx.R0 = 35216140u;
                ctx.R1 = Loads.Word(ctx.R1 + 8u);
                ctx.R2 = 32u;
                uint op35 = 24u;
                ctx.N = (((int)op35) >> 31) != 0u;
                ctx.Z = op35 == 0u;
                ctx.R3 = op35;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020251A4u, thumb: true);
                ctx.R14 = 0x02059C41u;
                Recomp.PushActiveCall(0x02059C40u);
                Funcs.FUN_020251A4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02059C40u)) return;
            ret_02059C40: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02059C40u, 9, thumb: true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02059C60u);
                ctx.R2 = 67112970u;
                ctx.R0 = 3u;
                ctx.R1 = Loads.Halfword(ctx.R2 + 0u);
                ctx.R1 &= ~ctx.R0;
                // This is the mirror of the non-zero path: the first halfword gets 2 in its low
                // two bits and the second halfword gets 0. For example, 0x0100 becomes 0x0102.
                ctx.R1 |= ctx.R4;
                Memory.Write16(ctx.R2 + 0u, (ushort)ctx.R1);
                ctx.R1 = Loads.Halfword(ctx.R2 + 4u);
                uint op40 = ctx.R1 & ~ctx.R0;
                ctx.N = (((int)op40) >> 31) != 0u;
                ctx.Z = op40 == 0u;
                ctx.R1 = op40;
                Memory.Write16(ctx.R2 + 4u, (ushort)ctx.R1);
            // Both paths join here for the epilogue. The epilogue also serves as a resume target.
            ret_02059C52: ;
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02059C40u, 2, thumb: true);
                // Releasing the 20-byte argument area first makes R13 point at the saved R4. The
                // five words are then popped in push order, and the saved LR becomes the jump
                // target.
                ctx.R13 += 20u;
                uint sp2 = ctx.R13;
                uint ea2 = sp2 + 0u;
                ctx.R4 = Memory.Read32(ea2);
                ctx.R5 = Memory.Read32(ea2 + 4u);
                ctx.R6 = Memory.Read32(ea2 + 8u);
                ctx.R7 = Memory.Read32(ea2 + 12u);
                uint jumpTarget = Memory.Read32(ea2 + 16u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ea2, 5, false);
                ctx.R13 = sp2 + 20u;
                Scheduler.Cycles += CPUTiming.JumpCycles(jumpTarget, (jumpTarget & 1) != 0);
                // When the popped LR equals the entry return address, the method returns normally.
                if ((jumpTarget & ~1u) == entryLR) goto returnToCaller;
                // A popped address that matches one of this routine's labels continues at that
                // label.
                switch (jumpTarget & ~1u)
                {
                    case 0x02059BEE:
                        goto ret_02059BEE;
                    case 0x02059C1E:
                        goto ret_02059C1E;
                    case 0x02059C52:
                        goto ret_02059C52;
                }
                // Any other address inside the routine's code range has no label and raises a
                // JumpError.
                if ((jumpTarget & ~1u) >= 0x02059BAEu &&
                    (jumpTarget & ~1u) <= 0x02059C6Bu)
                {
                    throw Recomp.JumpError("FUN_02059BAC", 0x02059C54u, jumpTarget);
                }
                // Targets outside the routine are passed to IndirectJump and then TailJump, along
                // with the current R14 and entryLR.
                uint retAddr = ctx.R14;
                Recomp.IndirectJump(ctx, jumpTarget);
                Recomp.TailJump(ctx, retAddr, entryLR);
            returnToCaller: ;
                // Sets the CPSR T bit (bit 5) from bit 0 of the return address, so the caller
                // resumes in the state its return address encodes.
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((jumpTarget & 1u) << 5), 0xFF);
            }
        }
    }
}
