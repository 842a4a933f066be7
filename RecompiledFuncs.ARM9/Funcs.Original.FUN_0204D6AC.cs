/*
 * Runs one emulated Thumb routine against a RecompContext. It saves R4–R7 and the link register on
 * the emulated stack, reserves a 180-byte frame, and then drives a long chain of calls into other
 * Funcs routines, branching on their results through goto labels named by emulated addresses.
 * Scheduler.Cycles is charged for every fetch, literal load and jump, and loop heads call
 * Recomp.HandleEvents once Scheduler.NextEvent is reached. Frame slots at R13+offset carry state
 * between branches, and the halfword at R6+2 is set to 0 or 1 along the way. The epilogue restores
 * registers and either returns or redirects through the popped return address.
 */
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// ctx is both input and output. The routine reads R13, R14 and R4–R7 from it on entry, and
        /// every callee shares it. On exit, R0 holds the value R4 had just before the pop, and
        /// R4–R7 and R13 are reloaded from the words pushed at entry.
        /// </summary>
        public static void FUN_0204D6AC(RecompContext ctx)
        {
            // NoteEntry comes before the pending-resume check, so it runs both on a fresh call and
            // when the method is re-entered to resume partway through its body.
            Recomp.NoteEntry(0x204D6ACu);
            // The entry link register with its Thumb bit cleared is kept for the epilogue, which
            // treats a popped return address equal to it as a plain return; for example, R14 =
            // 0x02001235 gives 0x02001234. Any other popped value goes through the redirect switch
            // instead.
            uint _tailMask = ctx.R14 & ~1u;
            // When a resume is pending, the probes below run in address order, and the first
            // TakePendingResume that answers true jumps straight to its label, skipping the
            // prologue. So ctx must already hold the R13 of the frame being resumed and its
            // working registers, and the frame slots must still be in memory. If no probe matches,
            // execution falls through to the normal entry path.
            if (Recomp.HasPendingResume)
            {
                // Each probed address is either the point just after a call, where TryResumeAt
                // also resumes, or a branch target inside the routine, and each maps to the
                // resume_ label with the same hex value.
                if (Recomp.TakePendingResume(0x204D6B4u)) goto resume_0204D6B4u;
                if (Recomp.TakePendingResume(0x204D6BCu)) goto resume_0204D6BCu;
                if (Recomp.TakePendingResume(0x204D6C2u)) goto resume_0204D6C2u;
                if (Recomp.TakePendingResume(0x204D6D0u)) goto resume_0204D6D0u;
                if (Recomp.TakePendingResume(0x204D6D4u)) goto resume_0204D6D4u;
                if (Recomp.TakePendingResume(0x204D6DAu)) goto resume_0204D6DAu;
                if (Recomp.TakePendingResume(0x204D6DCu)) goto resume_0204D6DCu;
                if (Recomp.TakePendingResume(0x204D6E0u)) goto resume_0204D6E0u;
                if (Recomp.TakePendingResume(0x204D6E2u)) goto resume_0204D6E2u;
                if (Recomp.TakePendingResume(0x204D6E6u)) goto resume_0204D6E6u;
                if (Recomp.TakePendingResume(0x204D6F0u)) goto resume_0204D6F0u;
                if (Recomp.TakePendingResume(0x204D6FAu)) goto resume_0204D6FAu;
                if (Recomp.TakePendingResume(0x204D702u)) goto resume_0204D702u;
                if (Recomp.TakePendingResume(0x204D70Cu)) goto resume_0204D70Cu;
                if (Recomp.TakePendingResume(0x204D710u)) goto resume_0204D710u;
                if (Recomp.TakePendingResume(0x204D71Au)) goto resume_0204D71Au;
                if (Recomp.TakePendingResume(0x204D730u)) goto resume_0204D730u;
                if (Recomp.TakePendingResume(0x204D73Au)) goto resume_0204D73Au;
                if (Recomp.TakePendingResume(0x204D742u)) goto resume_0204D742u;
                if (Recomp.TakePendingResume(0x204D748u)) goto resume_0204D748u;
                if (Recomp.TakePendingResume(0x204D74Cu)) goto resume_0204D74Cu;
                if (Recomp.TakePendingResume(0x204D752u)) goto resume_0204D752u;
                if (Recomp.TakePendingResume(0x204D760u)) goto resume_0204D760u;
                if (Recomp.TakePendingResume(0x204D770u)) goto resume_0204D770u;
                if (Recomp.TakePendingResume(0x204D772u)) goto resume_0204D772u;
                if (Recomp.TakePendingResume(0x204D776u)) goto resume_0204D776u;
                if (Recomp.TakePendingResume(0x204D778u)) goto resume_0204D778u;
                if (Recomp.TakePendingResume(0x204D792u)) goto resume_0204D792u;
                if (Recomp.TakePendingResume(0x204D7A0u)) goto resume_0204D7A0u;
                if (Recomp.TakePendingResume(0x204D7A8u)) goto resume_0204D7A8u;
                if (Recomp.TakePendingResume(0x204D7AEu)) goto resume_0204D7AEu;
                if (Recomp.TakePendingResume(0x204D7B6u)) goto resume_0204D7B6u;
                if (Recomp.TakePendingResume(0x204D7C0u)) goto resume_0204D7C0u;
                if (Recomp.TakePendingResume(0x204D7C4u)) goto resume_0204D7C4u;
                if (Recomp.TakePendingResume(0x204D7CEu)) goto resume_0204D7CEu;
                if (Recomp.TakePendingResume(0x204D7DEu)) goto resume_0204D7DEu;
                if (Recomp.TakePendingResume(0x204D7E4u)) goto resume_0204D7E4u;
                if (Recomp.TakePendingResume(0x204D7F0u)) goto resume_0204D7F0u;
                if (Recomp.TakePendingResume(0x204D7F6u)) goto resume_0204D7F6u;
                if (Recomp.TakePendingResume(0x204D814u)) goto resume_0204D814u;
                if (Recomp.TakePendingResume(0x204D82Cu)) goto resume_0204D82Cu;
                if (Recomp.TakePendingResume(0x204D836u)) goto resume_0204D836u;
                if (Recomp.TakePendingResume(0x204D838u)) goto resume_0204D838u;
                if (Recomp.TakePendingResume(0x204D83Cu)) goto resume_0204D83Cu;
                if (Recomp.TakePendingResume(0x204D84Cu)) goto resume_0204D84Cu;
                if (Recomp.TakePendingResume(0x204D852u)) goto resume_0204D852u;
                if (Recomp.TakePendingResume(0x204D85Cu)) goto resume_0204D85Cu;
                if (Recomp.TakePendingResume(0x204D85Eu)) goto resume_0204D85Eu;
                if (Recomp.TakePendingResume(0x204D86Au)) goto resume_0204D86Au;
                if (Recomp.TakePendingResume(0x204D874u)) goto resume_0204D874u;
                if (Recomp.TakePendingResume(0x204D87Au)) goto resume_0204D87Au;
                if (Recomp.TakePendingResume(0x204D884u)) goto resume_0204D884u;
                if (Recomp.TakePendingResume(0x204D892u)) goto resume_0204D892u;
                if (Recomp.TakePendingResume(0x204D8A0u)) goto resume_0204D8A0u;
                if (Recomp.TakePendingResume(0x204D8A8u)) goto resume_0204D8A8u;
                if (Recomp.TakePendingResume(0x204D8AEu)) goto resume_0204D8AEu;
                if (Recomp.TakePendingResume(0x204D8B6u)) goto resume_0204D8B6u;
                if (Recomp.TakePendingResume(0x204D8BCu)) goto resume_0204D8BCu;
                if (Recomp.TakePendingResume(0x204D8C4u)) goto resume_0204D8C4u;
                if (Recomp.TakePendingResume(0x204D8CAu)) goto resume_0204D8CAu;
                if (Recomp.TakePendingResume(0x204D8CEu)) goto resume_0204D8CEu;
                if (Recomp.TakePendingResume(0x204D8D4u)) goto resume_0204D8D4u;
                if (Recomp.TakePendingResume(0x204D8D8u)) goto resume_0204D8D8u;
                if (Recomp.TakePendingResume(0x204D8E0u)) goto resume_0204D8E0u;
                if (Recomp.TakePendingResume(0x204D8E4u)) goto resume_0204D8E4u;
                if (Recomp.TakePendingResume(0x204D8E8u)) goto resume_0204D8E8u;
                if (Recomp.TakePendingResume(0x204D8EEu)) goto resume_0204D8EEu;
                if (Recomp.TakePendingResume(0x204D8F2u)) goto resume_0204D8F2u;
                if (Recomp.TakePendingResume(0x204D8F6u)) goto resume_0204D8F6u;
                if (Recomp.TakePendingResume(0x204D8FAu)) goto resume_0204D8FAu;
                if (Recomp.TakePendingResume(0x204D902u)) goto resume_0204D902u;
                if (Recomp.TakePendingResume(0x204D90Cu)) goto resume_0204D90Cu;
                if (Recomp.TakePendingResume(0x204D912u)) goto resume_0204D912u;
                if (Recomp.TakePendingResume(0x204D922u)) goto resume_0204D922u;
                if (Recomp.TakePendingResume(0x204D92Au)) goto resume_0204D92Au;
                if (Recomp.TakePendingResume(0x204D92Eu)) goto resume_0204D92Eu;
                if (Recomp.TakePendingResume(0x204D934u)) goto resume_0204D934u;
                if (Recomp.TakePendingResume(0x204D93Cu)) goto resume_0204D93Cu;
                if (Recomp.TakePendingResume(0x204D942u)) goto resume_0204D942u;
                if (Recomp.TakePendingResume(0x204D946u)) goto resume_0204D946u;
                if (Recomp.TakePendingResume(0x204D952u)) goto resume_0204D952u;
                if (Recomp.TakePendingResume(0x204D954u)) goto resume_0204D954u;
                if (Recomp.TakePendingResume(0x204D958u)) goto resume_0204D958u;
                if (Recomp.TakePendingResume(0x204D95Au)) goto resume_0204D95Au;
                if (Recomp.TakePendingResume(0x204D960u)) goto resume_0204D960u;
                if (Recomp.TakePendingResume(0x204D962u)) goto resume_0204D962u;
                if (Recomp.TakePendingResume(0x204D964u)) goto resume_0204D964u;
                if (Recomp.TakePendingResume(0x204D968u)) goto resume_0204D968u;
                if (Recomp.TakePendingResume(0x204D974u)) goto resume_0204D974u;
                if (Recomp.TakePendingResume(0x204D980u)) goto resume_0204D980u;
                if (Recomp.TakePendingResume(0x204D986u)) goto resume_0204D986u;
                if (Recomp.TakePendingResume(0x204D988u)) goto resume_0204D988u;
                if (Recomp.TakePendingResume(0x204D996u)) goto resume_0204D996u;
                if (Recomp.TakePendingResume(0x204D99Au)) goto resume_0204D99Au;
                if (Recomp.TakePendingResume(0x204D9A2u)) goto resume_0204D9A2u;
                if (Recomp.TakePendingResume(0x204D9AAu)) goto resume_0204D9AAu;
                if (Recomp.TakePendingResume(0x204D9B4u)) goto resume_0204D9B4u;
                if (Recomp.TakePendingResume(0x204D9BCu)) goto resume_0204D9BCu;
                if (Recomp.TakePendingResume(0x204D9C4u)) goto resume_0204D9C4u;
                if (Recomp.TakePendingResume(0x204DA48u)) goto resume_0204DA48u;
                if (Recomp.TakePendingResume(0x204DA4Cu)) goto resume_0204DA4Cu;
                if (Recomp.TakePendingResume(0x204DA54u)) goto resume_0204DA54u;
                if (Recomp.TakePendingResume(0x204DA64u)) goto resume_0204DA64u;
                if (Recomp.TakePendingResume(0x204DA68u)) goto resume_0204DA68u;
                if (Recomp.TakePendingResume(0x204DA70u)) goto resume_0204DA70u;
                if (Recomp.TakePendingResume(0x204DA74u)) goto resume_0204DA74u;
                if (Recomp.TakePendingResume(0x204DA7Cu)) goto resume_0204DA7Cu;
                if (Recomp.TakePendingResume(0x204DA80u)) goto resume_0204DA80u;
                if (Recomp.TakePendingResume(0x204DA84u)) goto resume_0204DA84u;
                if (Recomp.TakePendingResume(0x204DA8Au)) goto resume_0204DA8Au;
                if (Recomp.TakePendingResume(0x204DA8Eu)) goto resume_0204DA8Eu;
                if (Recomp.TakePendingResume(0x204DA92u)) goto resume_0204DA92u;
                if (Recomp.TakePendingResume(0x204DA96u)) goto resume_0204DA96u;
                if (Recomp.TakePendingResume(0x204DAA2u)) goto resume_0204DAA2u;
                if (Recomp.TakePendingResume(0x204DAA8u)) goto resume_0204DAA8u;
                if (Recomp.TakePendingResume(0x204DAAEu)) goto resume_0204DAAEu;
                if (Recomp.TakePendingResume(0x204DAB2u)) goto resume_0204DAB2u;
                if (Recomp.TakePendingResume(0x204DAB8u)) goto resume_0204DAB8u;
                if (Recomp.TakePendingResume(0x204DAC0u)) goto resume_0204DAC0u;
                if (Recomp.TakePendingResume(0x204DADAu)) goto resume_0204DADAu;
                if (Recomp.TakePendingResume(0x204DAE0u)) goto resume_0204DAE0u;
                if (Recomp.TakePendingResume(0x204DAE8u)) goto resume_0204DAE8u;
                if (Recomp.TakePendingResume(0x204DAEAu)) goto resume_0204DAEAu;
                if (Recomp.TakePendingResume(0x204DAF2u)) goto resume_0204DAF2u;
                if (Recomp.TakePendingResume(0x204DAFAu)) goto resume_0204DAFAu;
                if (Recomp.TakePendingResume(0x204DAFCu)) goto resume_0204DAFCu;
                if (Recomp.TakePendingResume(0x204DB04u)) goto resume_0204DB04u;
                if (Recomp.TakePendingResume(0x204DB06u)) goto resume_0204DB06u;
                if (Recomp.TakePendingResume(0x204DB0Au)) goto resume_0204DB0Au;
            }
            // FetchCycles takes the instruction address rounded down to a 0x20-byte boundary and a
            // count of 16-bit instruction slots fetched there. Here 0x204D6AC lies in the block
            // starting at 0x204D6A0, and four halfwords are charged: the push, the stack
            // adjustment and the two halves of the first call.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204D6A0u, 4, true);
            // NoteBlock and the event check appear at the entry and at the block heads that later
            // branches jump back to (0x204D6DA, 0x204D6DC, 0x204D6F0, 0x204D742, 0x204D814,
            // 0x204D8E0, 0x204D964, 0x204DA84). This lets a loop through this routine still reach
            // Recomp.HandleEvents once Scheduler.Cycles passes Scheduler.NextEvent.
            Recomp.NoteBlock(ctx, 0x204D6ACu);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x204D6ACu);
            }
            // The five registers are written at ascending addresses below the entry SP, R4 lowest
            // and the link register highest, in the layout of a Thumb PUSH {R4-R7, LR}. The
            // epilogue reads them back from the same offsets, so the order here and there must
            // stay in step.
            uint entrySp = ctx.R13;
            uint pushBase = entrySp - 20u;
            Memory.Write32(pushBase, ctx.R4);
            Memory.Write32(pushBase + 4u, ctx.R5);
            Memory.Write32(pushBase + 8u, ctx.R6);
            Memory.Write32(pushBase + 12u, ctx.R7);
            Memory.Write32(pushBase + 16u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(pushBase, 5, true);
            // SP first drops by the 20 pushed bytes and then by 180 more for locals, so the frame
            // spans R13+0 to R13+179 and the saved registers sit at R13+180 to R13+199. Offsets
            // 0–16 are staged as outgoing stack words before two calls, offsets 20–68 hold word
            // locals, and from 0x48 upward lie buffers whose addresses are passed to callees.
            ctx.R13 = entrySp - 20u;
            ctx.R13 = ctx.R13 - 180u;
            // Every call follows the same sequence. It charges the jump, sets R14 to the return
            // address with bit 0 set for Thumb (0x204D6B4 | 1 = 0x204D6B5), records the return
            // site with PushActiveCall, calls, and pops it. Then, if Recomp is unwinding, it
            // either resumes here when TryResumeAt accepts this site or returns at once, leaving
            // the frame and saved registers on the emulated stack.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20A532Cu, true);
            ctx.R14 = 0x204D6B5u;
            Recomp.PushActiveCall(0x204D6B4u);
            Funcs.FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204D6B4u)) return;
            // Labels named resume_ plus an address are ordinary fall-through points and also entry
            // points for the pending-resume probes, in-routine gotos and, for branch targets, the
            // epilogue switch, so renaming or removing one breaks every jump that names it.
            resume_0204D6B4u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204D6A0u, 4, true);
            // R4 is set to 1 here, and until the loop setup at resume_0204D6F0u clears it, it
            // supplies the 1 stored to the halfword at R6+2 on the early exits. Only N and Z are
            // updated, from R4, since a flag-setting move leaves C and V alone.
            ctx.R0 = 0x1u;
            ctx.R4 = 0x1u;
            ctx.N = unchecked((int)ctx.R4) < 0;
            ctx.Z = ctx.R4 == 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x205C7B4u, true);
            ctx.R14 = 0x204D6BDu;
            Recomp.PushActiveCall(0x204D6BCu);
            // FUN_0205C7B4 and FUN_0205C264 are each called with R0 = 1 at entry and called again
            // on the way out. There FUN_0205C7B4 gets 0, or R4 on the resume_0204D742u path, and
            // FUN_0205C264 gets whatever R0 holds at resume_0204DB06u.
            Funcs.FUN_0205C7B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204D6BCu)) return;
            resume_0204D6BCu:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204D6A0u, 2, true) + CPUTiming.FetchCycles(0x204D6C0u, 1, true);
            ctx.R0 = 0x1u;
            ctx.N = unchecked((int)ctx.R0) < 0;
            ctx.Z = ctx.R0 == 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x205C264u, true);
            ctx.R14 = 0x204D6C3u;
            Recomp.PushActiveCall(0x204D6C2u);
            Funcs.FUN_0205C264(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204D6C2u)) return;
            resume_0204D6C2u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204D6C0u, 7, true);
            // R0 = 0 is written to the frame slot at offset 68 and to the halfword at R6+2. Slot
            // 68 is written nowhere else in this routine, but its address (R13+0x44) is handed to
            // FUN_02042DC4 as R3. The value is later tested, compared against and negated.
            ctx.R0 = 0x0u;
            ctx.N = unchecked((int)ctx.R0) < 0;
            ctx.Z = ctx.R0 == 0;
            // ReadWordCycles charges a literal-pool word load from the given address, and the
            // constant assigned next is the value of that load; each such pair below works the
            // same way. R6 keeps this base address for the whole routine, and its +2 halfword and
            // its +20 word are the only places written through it.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x204D9C8u);
            ctx.R6 = 0x20FCDECu;
            Memory.Write32(ctx.R13 + 68u, ctx.R0);
            Memory.Write16(ctx.R6 + 2u, (ushort)ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x204D9CCu);
            // The constant is passed in R0. FUN_0203C160 and FUN_0203C0D8 are both called many
            // times below, each time with a different literal loaded into R0 and no other register
            // set up for them.
            ctx.R0 = 1701395527u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203C160u, true);
            ctx.R14 = 0x204D6D1u;
            Recomp.PushActiveCall(0x204D6D0u);
            Funcs.FUN_0203C160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204D6D0u)) return;
            resume_0204D6D0u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204D6C0u, 2, true);
            // FUN_0203C2F8 receives R0 as left by FUN_0203C160. Its result is compared with 2 here
            // and after each later FUN_0203C160 call it follows, at resume_0204D8CAu,
            // resume_0204D8EEu, resume_0204D942u, resume_0204DA7Cu and resume_0204DAAEu.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203C2F8u, true);
            ctx.R14 = 0x204D6D5u;
            Recomp.PushActiveCall(0x204D6D4u);
            Funcs.FUN_0203C2F8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204D6D4u)) return;
            resume_0204D6D4u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204D6C0u, 2, true);
            // This is CMP R0, #2 in flag form. With R0 = 2 the difference is 0, so Z and C are set
            // and N is clear. With R0 = 1 the difference is 0xFFFFFFFF, so N is set and C is
            // clear, because C records "no borrow", that is R0 >= 2 unsigned.
            uint diff6D4 = ctx.R0 - 2u;
            ctx.N = unchecked((int)diff6D4) < 0;
            ctx.Z = diff6D4 == 0;
            ctx.C = ctx.R0 >= 2u;
            // V is the signed overflow of R0 − 2. It is set only when R0 and 2 differ in sign and
            // the difference's sign differs from R0's; for example, R0 = 0x80000001 gives
            // 0x7FFFFFFF with V set.
            ctx.V = ((ctx.R0 ^ 2u) & (ctx.R0 ^ diff6D4)) >> 31 != 0;
            // Only a result of exactly 2 falls through. That path stores R4 (still 1) to the
            // halfword at R6+2 and runs the resume_0204D6DAu tail, which passes a constant to
            // FUN_0203C0D8 and leaves by resume_0204DAFCu.
            if (!ctx.Z)
            {
                // Each taken branch charges JumpCycles for its target before the goto, while the
                // not-taken side charges FetchCycles for the instructions it runs instead.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x204D6E2u, true);
                goto resume_0204D6E2u;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204D6C0u, 1, true);
            Memory.Write16(ctx.R6 + 2u, (ushort)ctx.R4);
            // This shared tail is entered by fall-through and from resume_0204D702u when
            // FUN_02040428 returns a negative value. It only loads the constant for the call at
            // resume_0204D6DCu.
            resume_0204D6DAu:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204D6C0u, 1, true);
            Recomp.NoteBlock(ctx, 0x204D6DAu);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x204D6DAu);
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x204D9D0u);
            ctx.R0 = 4234178045u;
            // resume_0204D6DCu is the common exit. Callers load their own constant into R0 and
            // jump here from resume_0204D6E6u, resume_0204D710u, resume_0204D7CEu and
            // resume_0204D7E4u, as well as from the tail above. FUN_0203C0D8 is called once, and
            // control then continues at resume_0204DAFCu to restore state and return.
            resume_0204D6DCu:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204D6C0u, 2, true);
            Recomp.NoteBlock(ctx, 0x204D6DCu);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x204D6DCu);
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203C0D8u, true);
            ctx.R14 = 0x204D6E1u;
            Recomp.PushActiveCall(0x204D6E0u);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204D6E0u)) return;
            resume_0204D6E0u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204D6E0u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x204DAFCu, true);
            goto resume_0204DAFCu;
            // FUN_0203D358's result is tested against zero. A zero result stores R4 (1) to R6+2
            // and takes the common exit with its own constant, and any other value continues into
            // the main setup at resume_0204D6F0u.
            resume_0204D6E2u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204D6E0u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203D358u, true);
            ctx.R14 = 0x204D6E7u;
            Recomp.PushActiveCall(0x204D6E6u);
            Funcs.FUN_0203D358(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204D6E6u)) return;
            resume_0204D6E6u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204D6E0u, 2, true);
            ctx.N = unchecked((int)ctx.R0) < 0;
            ctx.Z = ctx.R0 == 0;
            // Testing a result as CMP R0, #0 always leaves C set and V clear, since subtracting
            // zero never borrows or overflows. The same four flag writes follow many calls below.
            ctx.C = true;
            ctx.V = false;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x204D6F0u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x204D6E0u, 3, true);
                Memory.Write16(ctx.R6 + 2u, (ushort)ctx.R4);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x204D9D4u);
                ctx.R0 = 2338807147u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x204D6DCu, true);
                goto resume_0204D6DCu;
            }
            // This is the outer loop head. It is reached by fall-through and re-entered from
            // resume_0204D836u (negative FUN_02045898 result) and from resume_0204DAF2u when slot
            // 44 is zero. Each pass clears R4, stores that 0 to the halfword at R6+2 and starts
            // again with FUN_0203C160.
            resume_0204D6F0u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204D6E0u, 5, true);
            Recomp.NoteBlock(ctx, 0x204D6F0u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x204D6F0u);
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x204D9D8u);
            ctx.R0 = 352569544u;
            ctx.R4 = 0x0u;
            ctx.N = unchecked((int)ctx.R4) < 0;
            ctx.Z = ctx.R4 == 0;
            Memory.Write16(ctx.R6 + 2u, (ushort)ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203C160u, true);
            ctx.R14 = 0x204D6FBu;
            Recomp.PushActiveCall(0x204D6FAu);
            Funcs.FUN_0203C160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204D6FAu)) return;
            resume_0204D6FAu:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204D6E0u, 3, true) + CPUTiming.FetchCycles(0x204D700u, 1, true);
            // R7 is set to 1 here. It supplies the 1 stored to R6+2 on the following early exits
            // until resume_0204D778u reuses R7 for the high bits of FUN_0203FC2C's result.
            ctx.R0 = 0x1u;
            ctx.R7 = 0x1u;
            ctx.N = unchecked((int)ctx.R7) < 0;
            ctx.Z = ctx.R7 == 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2040428u, true);
            ctx.R14 = 0x204D703u;
            Recomp.PushActiveCall(0x204D702u);
            Funcs.FUN_02040428(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204D702u)) return;
            resume_0204D702u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204D700u, 3, true);
            // FUN_02040428's result, from a call with R0 = 1, is kept in slot 48 whatever its
            // sign. A non-negative value is later used as a record index and passed again to
            // FUN_0203E30C, FUN_0203FC2C and FUN_0204CF84.
            Memory.Write32(ctx.R13 + 48u, ctx.R0);
            ctx.N = unchecked((int)ctx.R0) < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.C = true;
            ctx.V = false;
            // With V cleared just above, N == V means the result is zero or positive as a signed
            // value. A value such as 0xFFFFFFFF (−1) sets N, stores R7 (1) to R6+2 and goes to
            // resume_0204D6DAu for the common exit.
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x204D70Cu, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x204D700u, 2, true);
                Memory.Write16(ctx.R6 + 2u, (ushort)ctx.R7);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x204D6DAu, true);
                goto resume_0204D6DAu;
            }
            resume_0204D70Cu:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204D700u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203D32Cu, true);
            ctx.R14 = 0x204D711u;
            Recomp.PushActiveCall(0x204D710u);
            Funcs.FUN_0203D32C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204D710u)) return;
            resume_0204D710u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204D700u, 2, true);
            ctx.N = unchecked((int)ctx.R0) < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.C = true;
            ctx.V = false;
            // FUN_0203D32C must return zero for the routine to go on. Any other value stores R7
            // (1) to R6+2 and leaves through the common exit with its own constant.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x204D71Au, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x204D700u, 3, true);
                Memory.Write16(ctx.R6 + 2u, (ushort)ctx.R7);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x204D9DCu);
                ctx.R0 = 3376139110u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x204D6DCu, true);
                goto resume_0204D6DCu;
            }
            resume_0204D71Au:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204D700u, 3, true) + CPUTiming.FetchCycles(0x204D720u, 8, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x204D9E0u);
            ctx.R1 = 598u;
            ctx.R0 = Loads.Word(ctx.R13 + 48u);
            ctx.R5 = 0xCu;
            ctx.R1 = ctx.R0 * ctx.R1;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x204D9E4u);
            ctx.R0 = 35265420u;
            uint sum71A = ctx.R0 + ctx.R1;
            ctx.C = sum71A < ctx.R0;
            ctx.V = ((ctx.R0 ^ sum71A) & (ctx.R1 ^ sum71A)) >> 31 != 0;
            ctx.R0 = sum71A;
            // Slot 32 keeps the record address for the rest of the routine. Entries of 20 bytes
            // are reached from it at offset 20 or offset 200 depending on R7, and the record
            // address itself is later passed to FUN_02076A18.
            Memory.Write32(ctx.R13 + 32u, ctx.R0);
            ctx.R1 = Loads.Word(ctx.R13 + 48u);
            ctx.R0 = 0xCu;
            ctx.N = unchecked((int)ctx.R0) < 0;
            ctx.Z = ctx.R0 == 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203E30Cu, true);
            ctx.R14 = 0x204D731u;
            Recomp.PushActiveCall(0x204D730u);
            Funcs.FUN_0203E30C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204D730u)) return;
            resume_0204D730u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204D720u, 2, true);
            ctx.N = unchecked((int)ctx.R0) < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.C = true;
            ctx.V = false;
            // A nonzero FUN_0203E30C result goes on to resume_0204D74Cu. A zero result calls
            // FUN_0203C0D8 twice with two constants, stores R7 (1) to R6+2 between the calls, and
            // leaves through resume_0204D742u, where R4 (0 since the outer loop head) becomes the
            // argument for FUN_0205C7B4.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x204D74Cu, true);
                goto resume_0204D74Cu;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204D720u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x204D9E8u);
            ctx.R0 = 3749348987u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203C0D8u, true);
            ctx.R14 = 0x204D73Bu;
            Recomp.PushActiveCall(0x204D73Au);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204D73Au)) return;
            resume_0204D73Au:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204D720u, 3, true) + CPUTiming.FetchCycles(0x204D740u, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x204D9ECu);
            ctx.R0 = 2023304525u;
            Memory.Write16(ctx.R6 + 2u, (ushort)ctx.R7);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203C0D8u, true);
            ctx.R14 = 0x204D743u;
            Recomp.PushActiveCall(0x204D742u);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204D742u)) return;
            resume_0204D742u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204D740u, 3, true);
            // resume_0204D742u is a second exit, also reached from resume_0204DADAu when
            // FUN_0204CF84 returns zero. Unlike the common exit, it passes R4 rather than 0 to
            // both FUN_0205C7B4 and FUN_0205C264, and it skips the FUN_0203C0D8 call.
            Recomp.NoteBlock(ctx, 0x204D742u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x204D742u);
            }
            ctx.R0 = ctx.R4;
            ctx.N = unchecked((int)ctx.R0) < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.C = false;
            ctx.V = false;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x205C7B4u, true);
            ctx.R14 = 0x204D749u;
            Recomp.PushActiveCall(0x204D748u);
            Funcs.FUN_0205C7B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204D748u)) return;
            resume_0204D748u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204D740u, 2, true);
            ctx.R0 = ctx.R4;
            ctx.N = unchecked((int)ctx.R0) < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.C = false;
            ctx.V = false;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x204DB06u, true);
            goto resume_0204DB06u;
            // On the main branch, after the constant call, R5 (still 12) is written as a word to
            // R6+20. Then FUN_0203FC2C gets R0 = 11, R1 = slot 48 and R2 = R4 (0). R5 is set to 11
            // so that the negative path can derive −99 from it.
            resume_0204D74Cu:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204D740u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x204D9E8u);
            ctx.R0 = 3749348987u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203C160u, true);
            ctx.R14 = 0x204D753u;
            Recomp.PushActiveCall(0x204D752u);
            Funcs.FUN_0203C160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204D752u)) return;
            resume_0204D752u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204D740u, 7, true);
            Memory.Write32(ctx.R6 + 20u, ctx.R5);
            ctx.R1 = Loads.Word(ctx.R13 + 48u);
            ctx.R0 = 0xBu;
            ctx.R2 = ctx.R4;
            ctx.C = false;
            ctx.V = false;
            ctx.R5 = 0xBu;
            ctx.N = unchecked((int)ctx.R5) < 0;
            ctx.Z = ctx.R5 == 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203FC2Cu, true);
            ctx.R14 = 0x204D761u;
            Recomp.PushActiveCall(0x204D760u);
            Funcs.FUN_0203FC2C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204D760u)) return;
            resume_0204D760u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204D760u, 2, true);
            ctx.N = unchecked((int)ctx.R0) < 0;
            ctx.V = false;
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x204D778u, true);
                goto resume_0204D778u;
            }
            // A negative FUN_0203FC2C result ends the attempt. R5 becomes 11 − 110 = −99
            // (0xFFFFFF9D) and R7 (1) is stored to R6+2. A result equal to −99 picks the constant
            // at 0x204D9EC, and any other negative value picks the one at 0x204D9D0. Either way,
            // FUN_0203C0D8 runs and the routine leaves via resume_0204DAFCu.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204D760u, 4, true);
            ctx.R5 = ctx.R5 - 110u;
            Memory.Write16(ctx.R6 + 2u, (ushort)ctx.R7);
            uint diff760 = ctx.R0 - ctx.R5;
            ctx.N = unchecked((int)diff760) < 0;
            ctx.Z = diff760 == 0;
            ctx.C = ctx.R0 >= ctx.R5;
            ctx.V = ((ctx.R0 ^ ctx.R5) & (ctx.R0 ^ diff760)) >> 31 != 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x204D770u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x204D760u, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x204D9ECu);
                ctx.R0 = 2023304525u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x204D772u, true);
                goto resume_0204D772u;
            }
            resume_0204D770u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204D760u, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x204D9D0u);
            ctx.R0 = 4234178045u;
            resume_0204D772u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204D760u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203C0D8u, true);
            ctx.R14 = 0x204D777u;
            Recomp.PushActiveCall(0x204D776u);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204D776u)) return;
            resume_0204D776u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204D760u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x204DAFCu, true);
            goto resume_0204DAFCu;
            resume_0204D778u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204D760u, 4, true) + CPUTiming.FetchCycles(0x204D780u, 2, true);
            // A non-negative result is split. R7 takes the value arithmetically shifted right by
            // 8, and slot 40 keeps the low 8 bits, which serve as the entry index; for example,
            // 0x0103 gives R7 = 1 and slot 40 = 3. From here R7 is no longer the constant 1, and
            // whether it is zero picks which entry array of the record is used.
            ctx.R7 = (uint)((int)ctx.R0 >> 8);
            ctx.R0 = ctx.R0 << 24;
            ctx.R0 = ctx.R0 >> 24;
            Memory.Write32(ctx.R13 + 40u, ctx.R0);
            ctx.Z = ctx.R7 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x204D792u, true);
            }
            else
            {
                // On the R7 = 0 path, R5 = index × 20 and R1 is the halfword at record + 20 + R5,
                // so index 3 reads record + 80. The R7 ≠ 0 path below reads record + 200 + R5
                // instead, record + 260 for index 3. R5 keeps this byte offset for the rest of the
                // routine.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x204D780u, 7, true);
                ctx.R5 = ctx.R0;
                ctx.R1 = 0x14u;
                ctx.R0 = Loads.Word(ctx.R13 + 32u);
                ctx.R5 = ctx.R1 * ctx.R5;
                ctx.R0 = ctx.R0 + ctx.R5;
                ctx.R1 = Loads.Halfword(ctx.R0 + 20u);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x204D7A0u, true);
                goto resume_0204D7A0u;
            }
            resume_0204D792u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204D780u, 7, true);
            ctx.R5 = ctx.R0;
            ctx.R1 = 0x14u;
            ctx.R0 = Loads.Word(ctx.R13 + 32u);
            ctx.R5 = ctx.R1 * ctx.R5;
            ctx.R0 = ctx.R0 + ctx.R5;
            ctx.R0 = ctx.R0 + 200u;
            ctx.R1 = Loads.Halfword(ctx.R0);
            resume_0204D7A0u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204D7A0u, 4, true);
            // R4 is repurposed here as the address of the frame buffer at R13+0x70. The buffer
            // goes to FUN_0203C8C0 with the halfword in R1 and then to FUN_020750A0, whose result
            // becomes R1 for FUN_02025A28 with R0 = 10. R4 is reset to 0 at resume_0204D7F6u.
            ctx.R4 = ctx.R13 + 0x70u;
            ctx.R0 = ctx.R4;
            ctx.N = unchecked((int)ctx.R0) < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.C = false;
            ctx.V = false;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203C8C0u, true);
            ctx.R14 = 0x204D7A9u;
            Recomp.PushActiveCall(0x204D7A8u);
            Funcs.FUN_0203C8C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204D7A8u)) return;
            resume_0204D7A8u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204D7A0u, 3, true);
            ctx.R0 = ctx.R4;
            ctx.N = unchecked((int)ctx.R0) < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.C = false;
            ctx.V = false;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20750A0u, true);
            ctx.R14 = 0x204D7AFu;
            Recomp.PushActiveCall(0x204D7AEu);
            Funcs.FUN_020750A0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204D7AEu)) return;
            resume_0204D7AEu:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204D7A0u, 4, true);
            ctx.R1 = ctx.R0;
            ctx.C = false;
            ctx.V = false;
            ctx.R0 = 0xAu;
            ctx.N = unchecked((int)ctx.R0) < 0;
            ctx.Z = ctx.R0 == 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2025A28u, true);
            ctx.R14 = 0x204D7B7u;
            Recomp.PushActiveCall(0x204D7B6u);
            Funcs.FUN_02025A28(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204D7B6u)) return;
            resume_0204D7B6u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204D7A0u, 2, true);
            // Slot 28 receives the address of the selected entry: the array base (record + 20 when
            // R7 is 0, record + 200 otherwise) plus R5. It is the same entry whose first halfword
            // was just read, and it is later passed to FUN_0203E234, FUN_02042DC4, FUN_0203DC3C
            // and FUN_020772E4.
            ctx.Z = ctx.R7 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x204D7C0u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x204D7A0u, 3, true);
                ctx.R0 = Loads.Word(ctx.R13 + 32u);
                ctx.R0 = ctx.R0 + 20u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x204D7C4u, true);
                goto resume_0204D7C4u;
            }
            resume_0204D7C0u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204D7C0u, 2, true);
            ctx.R0 = Loads.Word(ctx.R13 + 32u);
            ctx.R0 = ctx.R0 + 200u;
            resume_0204D7C4u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204D7C0u, 5, true);
            uint sum7C4 = ctx.R0 + ctx.R5;
            ctx.N = unchecked((int)sum7C4) < 0;
            ctx.Z = sum7C4 == 0;
            ctx.C = sum7C4 < ctx.R0;
            ctx.V = ((ctx.R0 ^ sum7C4) & (ctx.R5 ^ sum7C4)) >> 31 != 0;
            ctx.R0 = sum7C4;
            Memory.Write32(ctx.R13 + 28u, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x204D9F0u);
            ctx.R0 = 2216231031u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203C0D8u, true);
            ctx.R14 = 0x204D7CFu;
            Recomp.PushActiveCall(0x204D7CEu);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204D7CEu)) return;
            resume_0204D7CEu:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204D7C0u, 4, true);
            // The byte at entry + 6 must be below 20 to go on. For 19, the unsigned compare clears
            // C and execution continues at resume_0204D7DEu, while 20 or more stores 1 to R6+2 and
            // takes the common exit.
            ctx.R0 = Loads.Word(ctx.R13 + 28u);
            ctx.R0 = Memory.Read8(ctx.R0 + 6u);
            uint diff7CE = ctx.R0 - 20u;
            ctx.N = unchecked((int)diff7CE) < 0;
            ctx.Z = diff7CE == 0;
            ctx.C = ctx.R0 >= 20u;
            ctx.V = ((ctx.R0 ^ 20u) & (ctx.R0 ^ diff7CE)) >> 31 != 0;
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x204D7DEu, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x204D7C0u, 4, true);
                ctx.R0 = 0x1u;
                ctx.N = unchecked((int)ctx.R0) < 0;
                ctx.Z = ctx.R0 == 0;
                Memory.Write16(ctx.R6 + 2u, (ushort)ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x204D9F4u);
                ctx.R0 = 4211976676u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x204D6DCu, true);
                goto resume_0204D6DCu;
            }
            resume_0204D7DEu:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204D7C0u, 1, true) + CPUTiming.FetchCycles(0x204D7E0u, 2, true);
            // FUN_0203E234 is given the entry address. Only a zero result lets the routine reach
            // the loop setup; anything else stores 1 to R6+2 and takes the common exit.
            ctx.R0 = Loads.Word(ctx.R13 + 28u);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203E234u, true);
            ctx.R14 = 0x204D7E5u;
            Recomp.PushActiveCall(0x204D7E4u);
            Funcs.FUN_0203E234(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204D7E4u)) return;
            resume_0204D7E4u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204D7E0u, 2, true);
            ctx.N = unchecked((int)ctx.R0) < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.C = true;
            ctx.V = false;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x204D7F0u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x204D7E0u, 4, true);
                ctx.R0 = 0x1u;
                ctx.N = unchecked((int)ctx.R0) < 0;
                ctx.Z = ctx.R0 == 0;
                Memory.Write16(ctx.R6 + 2u, (ushort)ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x204D9F8u);
                ctx.R0 = 2937610605u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x204D6DCu, true);
                goto resume_0204D6DCu;
            }
            resume_0204D7F0u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204D7E0u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x204D9FCu);
            ctx.R0 = 3328292666u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203C160u, true);
            ctx.R14 = 0x204D7F7u;
            Recomp.PushActiveCall(0x204D7F6u);
            Funcs.FUN_0203C160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204D7F6u)) return;
            resume_0204D7F6u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204D7E0u, 5, true) + CPUTiming.FetchCycles(0x204D800u, 10, true);
            // This begins the loop setup. R4 becomes 0 and keeps that value for the staged stack
            // words and register arguments below. Slot 36 holds record + R5, the entry offset
            // without an array base; later reads add 20 or 200 to it.
            ctx.R0 = Loads.Word(ctx.R13 + 32u);
            ctx.R4 = 0x0u;
            ctx.R0 = ctx.R0 + ctx.R5;
            Memory.Write32(ctx.R13 + 36u, ctx.R0);
            // Slots 56 and 60 each receive the record address and then have it overwritten with
            // record + 20 and record + 200, the two array bases. Only the second store of each
            // matters to later reads.
            ctx.R0 = Loads.Word(ctx.R13 + 32u);
            Memory.Write32(ctx.R13 + 56u, ctx.R0);
            ctx.R0 = ctx.R0 + 20u;
            Memory.Write32(ctx.R13 + 56u, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 32u);
            Memory.Write32(ctx.R13 + 60u, ctx.R0);
            ctx.R0 = ctx.R0 + 200u;
            Memory.Write32(ctx.R13 + 60u, ctx.R0);
            // Slot 64 is set to (0 − 2) + 1 = 0xFFFFFFFF, that is −1. With R0 = 0xFFFFFFFE the sum
            // does not wrap, so C ends clear. At resume_0204D974u, a FUN_02042DC4 result equal to
            // this −1 returns to the inner loop head, while −2 is tested separately against ~1.
            ctx.R0 = ctx.R4 - 2u;
            uint sum7F6 = ctx.R0 + 1u;
            ctx.C = sum7F6 < ctx.R0;
            ctx.V = ((ctx.R0 ^ sum7F6) & (1u ^ sum7F6)) >> 31 != 0;
            ctx.R0 = sum7F6;
            Memory.Write32(ctx.R13 + 64u, ctx.R0);
            // This is the inner loop head, re-entered from resume_0204D960u, resume_0204D986u and
            // resume_0204DAFAu. Slot 44 is set to 1 here. Within this routine only
            // resume_0204DA8Eu stores a possibly zero value (R4) there, and at resume_0204DAF2u a
            // nonzero slot 44 returns here while zero goes back to the outer head.
            resume_0204D814u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204D800u, 6, true) + CPUTiming.FetchCycles(0x204D820u, 6, true);
            Recomp.NoteBlock(ctx, 0x204D814u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x204D814u);
            }
            ctx.R0 = 0x1u;
            Memory.Write32(ctx.R13 + 44u, ctx.R0);
            ctx.R0 = 0x0u;
            // The words at R13+0, +4 and +8 are zeroed just before FUN_02045898 is called. Under
            // the ARM procedure call standard, arguments beyond the fourth are taken from the
            // stack top at the call, and resume_0204DAC0u stages five such words the same way.
            Memory.Write32(ctx.R13, ctx.R0);
            Memory.Write32(ctx.R13 + 4u, ctx.R0);
            Memory.Write32(ctx.R13 + 8u, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x204DA00u);
            ctx.R0 = 3298537937u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x204DA04u);
            ctx.R1 = 1569906795u;
            ctx.R2 = 0x0u;
            ctx.R3 = 0x0u;
            ctx.N = unchecked((int)ctx.R3) < 0;
            ctx.Z = ctx.R3 == 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2045898u, true);
            ctx.R14 = 0x204D82Du;
            Recomp.PushActiveCall(0x204D82Cu);
            Funcs.FUN_02045898(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204D82Cu)) return;
            resume_0204D82Cu:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204D820u, 2, true);
            ctx.N = unchecked((int)ctx.R0) < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.C = true;
            ctx.V = false;
            // FUN_02045898 has three outcomes. A negative result passes a constant to FUN_0203C0D8
            // and restarts at the outer head, resume_0204D6F0u. A zero result continues at
            // resume_0204D83Cu to build the buffers, and a positive result goes to
            // resume_0204D962u.
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x204D838u, true);
                goto resume_0204D838u;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204D820u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x204DA08u);
            ctx.R0 = 3981239545u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203C0D8u, true);
            ctx.R14 = 0x204D837u;
            Recomp.PushActiveCall(0x204D836u);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204D836u)) return;
            resume_0204D836u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204D820u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x204D6F0u, true);
            goto resume_0204D6F0u;
            resume_0204D838u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204D820u, 1, true);
            // No flags change between the test of FUN_02045898's result and this branch, so Z here
            // still shows whether that result was zero.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x204D83Cu, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x204D820u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x204D962u, true);
                goto resume_0204D962u;
            }
            resume_0204D83Cu:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204D820u, 2, true) + CPUTiming.FetchCycles(0x204D840u, 3, true);
            // Slots 176 and 160 are cleared first. They lie 12 bytes into the buffers at R13+0xA4
            // and R13+0x94, which the next calls are given.
            ctx.R0 = 0x0u;
            Memory.Write32(ctx.R13 + 176u, ctx.R0);
            Memory.Write32(ctx.R13 + 160u, ctx.R0);
            ctx.Z = ctx.R7 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x204D84Cu, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x204D840u, 3, true);
                // Slot 24 gets the halfword at the entry's start, read from the array chosen by R7
                // (slot 36 + 20 or + 200). If it is 7, FUN_0203C8C0 is called with 7 for the
                // buffer at R13+0xA4 and with 8 for the one at R13+0x94.
                ctx.R0 = Loads.Word(ctx.R13 + 36u);
                ctx.R0 = Loads.Halfword(ctx.R0 + 20u);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x204D852u, true);
                goto resume_0204D852u;
            }
            resume_0204D84Cu:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204D840u, 3, true);
            ctx.R0 = Loads.Word(ctx.R13 + 36u);
            ctx.R0 = ctx.R0 + 200u;
            ctx.R0 = Loads.Halfword(ctx.R0);
            resume_0204D852u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204D840u, 3, true);
            Memory.Write32(ctx.R13 + 24u, ctx.R0);
            ctx.Z = ctx.R7 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x204D85Cu, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x204D840u, 2, true);
                ctx.R0 = Loads.Word(ctx.R13 + 56u);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x204D85Eu, true);
                goto resume_0204D85Eu;
            }
            resume_0204D85Cu:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204D840u, 1, true);
            ctx.R0 = Loads.Word(ctx.R13 + 60u);
            resume_0204D85Eu:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204D840u, 1, true) + CPUTiming.FetchCycles(0x204D860u, 5, true);
            // Slot 20 holds the address of that same halfword: the array base from slot 56 or 60
            // plus R5. resume_0204D912u writes slot 24 + 1 back through it, so a pass that gets
            // that far advances the stored value by one.
            uint sum85E = ctx.R0 + ctx.R5;
            ctx.N = unchecked((int)sum85E) < 0;
            ctx.Z = sum85E == 0;
            ctx.C = sum85E < ctx.R0;
            ctx.V = ((ctx.R0 ^ sum85E) & (ctx.R5 ^ sum85E)) >> 31 != 0;
            ctx.R0 = sum85E;
            Memory.Write32(ctx.R13 + 20u, ctx.R0);
            ctx.R1 = Loads.Word(ctx.R13 + 24u);
            ctx.R0 = ctx.R13 + 0xA4u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203C8C0u, true);
            ctx.R14 = 0x204D86Bu;
            Recomp.PushActiveCall(0x204D86Au);
            Funcs.FUN_0203C8C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204D86Au)) return;
            resume_0204D86Au:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204D860u, 5, true);
            ctx.R1 = Loads.Word(ctx.R13 + 24u);
            ctx.R0 = ctx.R13 + 0x94u;
            uint sum86A = ctx.R1 + 1u;
            ctx.N = unchecked((int)sum86A) < 0;
            ctx.Z = sum86A == 0;
            ctx.C = sum86A < ctx.R1;
            ctx.V = ((ctx.R1 ^ sum86A) & (1u ^ sum86A)) >> 31 != 0;
            ctx.R1 = sum86A;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203C8C0u, true);
            ctx.R14 = 0x204D875u;
            Recomp.PushActiveCall(0x204D874u);
            Funcs.FUN_0203C8C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204D874u)) return;
            resume_0204D874u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204D860u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x204DA0Cu);
            ctx.R0 = 3461746559u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203C0D8u, true);
            ctx.R14 = 0x204D87Bu;
            Recomp.PushActiveCall(0x204D87Au);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204D87Au)) return;
            resume_0204D87Au:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204D860u, 3, true) + CPUTiming.FetchCycles(0x204D880u, 2, true);
            // R0 = R13+0x8A is built with a flag-setting add, and FUN_02075F14 receives it
            // together with the buffer at R13+0xA4. Afterwards the byte at R13+0x92 (0x8A + 8)
            // decides the path. Zero passes a constant to the call at resume_0204D954u, which sets
            // R0 to 1 and returns to the inner loop head.
            ctx.R0 = ctx.R13 + 0x88u;
            uint sum87A = ctx.R0 + 2u;
            ctx.N = unchecked((int)sum87A) < 0;
            ctx.Z = sum87A == 0;
            ctx.C = sum87A < ctx.R0;
            ctx.V = ((ctx.R0 ^ sum87A) & (2u ^ sum87A)) >> 31 != 0;
            ctx.R0 = sum87A;
            ctx.R1 = ctx.R13 + 0xA4u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2075F14u, true);
            ctx.R14 = 0x204D885u;
            Recomp.PushActiveCall(0x204D884u);
            Funcs.FUN_02075F14(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204D884u)) return;
            resume_0204D884u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204D880u, 5, true);
            ctx.R0 = ctx.R13 + 0x88u;
            ctx.R0 = ctx.R0 + 2u;
            ctx.R0 = Memory.Read8(ctx.R0 + 8u);
            ctx.N = unchecked((int)ctx.R0) < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.C = true;
            ctx.V = false;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x204D892u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x204D880u, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x204DA10u);
                ctx.R0 = 3109109737u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x204D954u, true);
                goto resume_0204D954u;
            }
            resume_0204D892u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204D880u, 5, true);
            // Slot 52 is the word at R13+0x98 minus the word at R13+0xA8, each 4 bytes into one of
            // the two buffers, raised to 1 when negative. So 45 − 30 gives 15, 30 − 45 gives 1,
            // and equal words leave 0, since N is then clear.
            ctx.R1 = Loads.Word(ctx.R13 + 152u);
            ctx.R0 = Loads.Word(ctx.R13 + 168u);
            uint diff892 = ctx.R1 - ctx.R0;
            ctx.N = unchecked((int)diff892) < 0;
            ctx.C = ctx.R1 >= ctx.R0;
            ctx.V = ((ctx.R1 ^ ctx.R0) & (ctx.R1 ^ diff892)) >> 31 != 0;
            ctx.R0 = diff892;
            Memory.Write32(ctx.R13 + 52u, ctx.R0);
            if (!ctx.N)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x204D8A0u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x204D880u, 2, true);
                ctx.R0 = 0x1u;
                Memory.Write32(ctx.R13 + 52u, ctx.R0);
            }
            // Slot 52 goes to FUN_02025A68 with R0 = 12. Each buffer is then passed through
            // FUN_020750A0, whose result goes to FUN_02025A28, with R0 = 13 for R13+0x94 and R0 =
            // 10 for R13+0xA4.
            resume_0204D8A0u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204D8A0u, 4, true);
            ctx.R1 = Loads.Word(ctx.R13 + 52u);
            ctx.R0 = 0xCu;
            ctx.N = unchecked((int)ctx.R0) < 0;
            ctx.Z = ctx.R0 == 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2025A68u, true);
            ctx.R14 = 0x204D8A9u;
            Recomp.PushActiveCall(0x204D8A8u);
            Funcs.FUN_02025A68(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204D8A8u)) return;
            resume_0204D8A8u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204D8A0u, 3, true);
            ctx.R0 = ctx.R13 + 0x94u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20750A0u, true);
            ctx.R14 = 0x204D8AFu;
            Recomp.PushActiveCall(0x204D8AEu);
            Funcs.FUN_020750A0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204D8AEu)) return;
            resume_0204D8AEu:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204D8A0u, 4, true);
            ctx.R1 = ctx.R0;
            ctx.C = false;
            ctx.V = false;
            ctx.R0 = 0xDu;
            ctx.N = unchecked((int)ctx.R0) < 0;
            ctx.Z = ctx.R0 == 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2025A28u, true);
            ctx.R14 = 0x204D8B7u;
            Recomp.PushActiveCall(0x204D8B6u);
            Funcs.FUN_02025A28(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204D8B6u)) return;
            resume_0204D8B6u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204D8A0u, 3, true);
            ctx.R0 = ctx.R13 + 0xA4u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20750A0u, true);
            ctx.R14 = 0x204D8BDu;
            Recomp.PushActiveCall(0x204D8BCu);
            Funcs.FUN_020750A0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204D8BCu)) return;
            resume_0204D8BCu:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204D8A0u, 2, true) + CPUTiming.FetchCycles(0x204D8C0u, 2, true);
            ctx.R1 = ctx.R0;
            ctx.C = false;
            ctx.V = false;
            ctx.R0 = 0xAu;
            ctx.N = unchecked((int)ctx.R0) < 0;
            ctx.Z = ctx.R0 == 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2025A28u, true);
            ctx.R14 = 0x204D8C5u;
            Recomp.PushActiveCall(0x204D8C4u);
            Funcs.FUN_02025A28(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204D8C4u)) return;
            resume_0204D8C4u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204D8C0u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x204DA14u);
            ctx.R0 = 657828426u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203C160u, true);
            ctx.R14 = 0x204D8CBu;
            Recomp.PushActiveCall(0x204D8CAu);
            Funcs.FUN_0203C160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204D8CAu)) return;
            resume_0204D8CAu:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204D8C0u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203C2F8u, true);
            ctx.R14 = 0x204D8CFu;
            Recomp.PushActiveCall(0x204D8CEu);
            Funcs.FUN_0203C2F8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204D8CEu)) return;
            resume_0204D8CEu:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204D8C0u, 2, true);
            uint diff8CE = ctx.R0 - 2u;
            ctx.N = unchecked((int)diff8CE) < 0;
            ctx.Z = diff8CE == 0;
            ctx.C = ctx.R0 >= 2u;
            ctx.V = ((ctx.R0 ^ 2u) & (ctx.R0 ^ diff8CE)) >> 31 != 0;
            // A result of 2 goes straight to resume_0204D8F6u, which passes a constant to
            // FUN_0203C0D8 and returns to the inner loop head. Otherwise, FUN_02075834's result is
            // compared unsigned with slot 52.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x204D8D4u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x204D8C0u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x204D8F6u, true);
                goto resume_0204D8F6u;
            }
            resume_0204D8D4u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204D8C0u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2075834u, true);
            ctx.R14 = 0x204D8D9u;
            Recomp.PushActiveCall(0x204D8D8u);
            Funcs.FUN_02075834(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204D8D8u)) return;
            resume_0204D8D8u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204D8C0u, 3, true);
            ctx.R1 = Loads.Word(ctx.R13 + 52u);
            uint diff8D8 = ctx.R0 - ctx.R1;
            ctx.N = unchecked((int)diff8D8) < 0;
            ctx.Z = diff8D8 == 0;
            ctx.C = ctx.R0 >= ctx.R1;
            ctx.V = ((ctx.R0 ^ ctx.R1) & (ctx.R0 ^ diff8D8)) >> 31 != 0;
            // The compare is unsigned. If FUN_02075834 returns at least slot 52 (for example 20
            // against 15), the routine continues at resume_0204D8E8u. A smaller value passes a
            // constant to FUN_0203C0D8 at resume_0204D8E0u and then sets R0 to 0, so
            // resume_0204D95Au leaves the routine.
            if (ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x204D8E8u, true);
                goto resume_0204D8E8u;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204D8C0u, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x204DA18u);
            ctx.R0 = 3850067132u;
            // resume_0204D8E0u is also entered from resume_0204D946u with R6+2 already set to 1.
            // Both entries end with R0 = 0 and leave through resume_0204DAFCu.
            resume_0204D8E0u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204D8E0u, 2, true);
            Recomp.NoteBlock(ctx, 0x204D8E0u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x204D8E0u);
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203C0D8u, true);
            ctx.R14 = 0x204D8E5u;
            Recomp.PushActiveCall(0x204D8E4u);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204D8E4u)) return;
            resume_0204D8E4u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204D8E0u, 2, true);
            ctx.R0 = 0x0u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x204D95Au, true);
            goto resume_0204D95Au;
            resume_0204D8E8u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204D8E0u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x204DA1Cu);
            ctx.R0 = 1345493724u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203C160u, true);
            ctx.R14 = 0x204D8EFu;
            Recomp.PushActiveCall(0x204D8EEu);
            Funcs.FUN_0203C160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204D8EEu)) return;
            resume_0204D8EEu:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204D8E0u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203C2F8u, true);
            ctx.R14 = 0x204D8F3u;
            Recomp.PushActiveCall(0x204D8F2u);
            Funcs.FUN_0203C2F8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204D8F2u)) return;
            resume_0204D8F2u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204D8E0u, 2, true);
            uint diff8F2 = ctx.R0 - 2u;
            ctx.N = unchecked((int)diff8F2) < 0;
            ctx.Z = diff8F2 == 0;
            ctx.C = ctx.R0 >= 2u;
            ctx.V = ((ctx.R0 ^ 2u) & (ctx.R0 ^ diff8F2)) >> 31 != 0;
            // This is a second check of FUN_0203C2F8 against 2. A result of 2 falls into
            // resume_0204D8F6u and back to the inner loop head, and any other value continues at
            // resume_0204D8FAu.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x204D8FAu, true);
                goto resume_0204D8FAu;
            }
            resume_0204D8F6u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204D8E0u, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x204DA20u);
            ctx.R0 = 2457627690u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x204D954u, true);
            goto resume_0204D954u;
            resume_0204D8FAu:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204D8E0u, 3, true) + CPUTiming.FetchCycles(0x204D900u, 1, true);
            // FUN_02075F14 receives R0 = R13+0x80 and R1 = R13+0x94. The halfword at R13+0x86 then
            // becomes R1 for FUN_0203D064, with R0 = 0.
            ctx.R0 = ctx.R13 + 0x80u;
            ctx.R1 = ctx.R13 + 0x94u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2075F14u, true);
            ctx.R14 = 0x204D903u;
            Recomp.PushActiveCall(0x204D902u);
            Funcs.FUN_02075F14(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204D902u)) return;
            resume_0204D902u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204D900u, 5, true);
            ctx.R1 = ctx.R13 + 0x80u;
            ctx.R1 = Loads.Halfword(ctx.R1 + 6u);
            ctx.R0 = 0x0u;
            ctx.N = unchecked((int)ctx.R0) < 0;
            ctx.Z = ctx.R0 == 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203D064u, true);
            ctx.R14 = 0x204D90Du;
            Recomp.PushActiveCall(0x204D90Cu);
            Funcs.FUN_0203D064(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204D90Cu)) return;
            resume_0204D90Cu:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204D900u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x204DA24u);
            ctx.R0 = 2526497889u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203C0D8u, true);
            ctx.R14 = 0x204D913u;
            Recomp.PushActiveCall(0x204D912u);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204D912u)) return;
            resume_0204D912u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204D900u, 7, true) + CPUTiming.FetchCycles(0x204D920u, 1, true);
            // This writes slot 24 + 1 as a halfword to the entry address in slot 20, so a field
            // read as 7 becomes 8, and 0xFFFF wraps to 0 in the 16-bit store. R0 still holds that
            // address when FUN_020772E4 is called with R1 = 1 and R2 = 0.
            ctx.R0 = Loads.Word(ctx.R13 + 24u);
            ctx.R2 = 0x0u;
            uint sum912 = ctx.R0 + 1u;
            ctx.C = sum912 < ctx.R0;
            ctx.V = ((ctx.R0 ^ sum912) & (1u ^ sum912)) >> 31 != 0;
            ctx.R1 = sum912;
            ctx.R0 = Loads.Word(ctx.R13 + 20u);
            Memory.Write16(ctx.R0, (ushort)ctx.R1);
            ctx.R1 = 0x1u;
            ctx.N = unchecked((int)ctx.R1) < 0;
            ctx.Z = ctx.R1 == 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20772E4u, true);
            ctx.R14 = 0x204D923u;
            Recomp.PushActiveCall(0x204D922u);
            Funcs.FUN_020772E4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204D922u)) return;
            resume_0204D922u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204D920u, 4, true);
            // R0 = 0 − slot 52, with full NEG flags: slot 52 = 15 gives 0xFFFFFFF1, and C is set
            // only when slot 52 is 0. The negated value is the argument to FUN_02075840, in the
            // same way as slot 68 at resume_0204DAB8u.
            ctx.R0 = Loads.Word(ctx.R13 + 52u);
            uint neg922 = 0u - ctx.R0;
            ctx.N = unchecked((int)neg922) < 0;
            ctx.Z = neg922 == 0;
            ctx.C = ctx.R0 == 0;
            ctx.V = (ctx.R0 & neg922) >> 31 != 0;
            ctx.R0 = neg922;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2075840u, true);
            ctx.R14 = 0x204D92Bu;
            Recomp.PushActiveCall(0x204D92Au);
            Funcs.FUN_02075840(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204D92Au)) return;
            resume_0204D92Au:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204D920u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x204578Cu, true);
            ctx.R14 = 0x204D92Fu;
            Recomp.PushActiveCall(0x204D92Eu);
            Funcs.FUN_0204578C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204D92Eu)) return;
            resume_0204D92Eu:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204D920u, 3, true);
            // The buffer at R13+0x94 goes through FUN_020750A0 again, and its result goes to
            // FUN_02025A28 with R0 = 10. Then the constant and FUN_0203C2F8 pair decides: 2 stores
            // 1 to R6+2 and exits via resume_0204D8E0u, and anything else returns to the inner
            // loop head through resume_0204D952u.
            ctx.R0 = ctx.R13 + 0x94u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20750A0u, true);
            ctx.R14 = 0x204D935u;
            Recomp.PushActiveCall(0x204D934u);
            Funcs.FUN_020750A0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204D934u)) return;
            resume_0204D934u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204D920u, 4, true);
            ctx.R1 = ctx.R0;
            ctx.C = false;
            ctx.V = false;
            ctx.R0 = 0xAu;
            ctx.N = unchecked((int)ctx.R0) < 0;
            ctx.Z = ctx.R0 == 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2025A28u, true);
            ctx.R14 = 0x204D93Du;
            Recomp.PushActiveCall(0x204D93Cu);
            Funcs.FUN_02025A28(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204D93Cu)) return;
            resume_0204D93Cu:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204D920u, 2, true) + CPUTiming.FetchCycles(0x204D940u, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x204DA28u);
            ctx.R0 = 67854476u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203C160u, true);
            ctx.R14 = 0x204D943u;
            Recomp.PushActiveCall(0x204D942u);
            Funcs.FUN_0203C160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204D942u)) return;
            resume_0204D942u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204D940u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203C2F8u, true);
            ctx.R14 = 0x204D947u;
            Recomp.PushActiveCall(0x204D946u);
            Funcs.FUN_0203C2F8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204D946u)) return;
            resume_0204D946u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204D940u, 2, true);
            uint diff946 = ctx.R0 - 2u;
            ctx.N = unchecked((int)diff946) < 0;
            ctx.Z = diff946 == 0;
            ctx.C = ctx.R0 >= 2u;
            ctx.V = ((ctx.R0 ^ 2u) & (ctx.R0 ^ diff946)) >> 31 != 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x204D952u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x204D940u, 4, true);
                ctx.R0 = 0x1u;
                ctx.N = unchecked((int)ctx.R0) < 0;
                ctx.Z = ctx.R0 == 0;
                Memory.Write16(ctx.R6 + 2u, (ushort)ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x204DA2Cu);
                ctx.R0 = 3820178827u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x204D8E0u, true);
                goto resume_0204D8E0u;
            }
            resume_0204D952u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204D940u, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x204DA30u);
            ctx.R0 = 1930186778u;
            resume_0204D954u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204D940u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203C0D8u, true);
            ctx.R14 = 0x204D959u;
            Recomp.PushActiveCall(0x204D958u);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204D958u)) return;
            resume_0204D958u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204D940u, 1, true);
            // Every path into resume_0204D954u ends by setting R0 to 1, which makes
            // resume_0204D95Au go back to the inner loop head.
            ctx.R0 = 0x1u;
            resume_0204D95Au:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204D940u, 2, true);
            // Only Z is recomputed here from R0. A value of 0, set after resume_0204D8E4u, leaves
            // through resume_0204DAFCu, and 1, set just above, goes back to resume_0204D814u.
            ctx.Z = ctx.R0 == 0;
            ctx.C = true;
            ctx.V = false;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x204D960u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x204D940u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x204DAFCu, true);
                goto resume_0204DAFCu;
            }
            resume_0204D960u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204D960u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x204D814u, true);
            goto resume_0204D814u;
            // This is the path for a positive FUN_02045898 result. After the constant call at
            // resume_0204D964u, FUN_02042DC4 gets R0 = 1, R1 = R13+0x5C, R2 = the entry address
            // from slot 28 and R3 = the address of slot 68.
            resume_0204D962u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204D960u, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x204DA34u);
            ctx.R0 = 3191667696u;
            // This head is re-entered from resume_0204D996u with a different constant, so its
            // event check lets repeated −2 results still reach Recomp.HandleEvents.
            resume_0204D964u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204D960u, 2, true);
            Recomp.NoteBlock(ctx, 0x204D964u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x204D964u);
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203C0D8u, true);
            ctx.R14 = 0x204D969u;
            Recomp.PushActiveCall(0x204D968u);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204D968u)) return;
            resume_0204D968u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204D960u, 6, true);
            ctx.R2 = Loads.Word(ctx.R13 + 28u);
            ctx.R0 = 0x1u;
            ctx.N = unchecked((int)ctx.R0) < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.R1 = ctx.R13 + 0x5Cu;
            ctx.R3 = ctx.R13 + 0x44u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2042DC4u, true);
            ctx.R14 = 0x204D975u;
            Recomp.PushActiveCall(0x204D974u);
            Funcs.FUN_02042DC4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204D974u)) return;
            resume_0204D974u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204D960u, 3, true);
            // FUN_02042DC4 has several outcomes. A result equal to slot 64 (−1) passes a constant
            // to FUN_0203C0D8 and returns to the inner loop head, and any other value does the
            // same when slot 68 is zero. With slot 68 nonzero, −2 retries from resume_0204D964u
            // and anything else continues at resume_0204D99Au.
            ctx.R1 = Loads.Word(ctx.R13 + 64u);
            uint diff974 = ctx.R0 - ctx.R1;
            ctx.N = unchecked((int)diff974) < 0;
            ctx.Z = diff974 == 0;
            ctx.C = ctx.R0 >= ctx.R1;
            ctx.V = ((ctx.R0 ^ ctx.R1) & (ctx.R0 ^ diff974)) >> 31 != 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x204D980u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x204D960u, 3, true);
                ctx.R1 = Loads.Word(ctx.R13 + 68u);
                ctx.N = unchecked((int)ctx.R1) < 0;
                ctx.Z = ctx.R1 == 0;
                ctx.C = true;
                ctx.V = false;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x204D988u, true);
                    goto resume_0204D988u;
                }
            }
            resume_0204D980u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204D980u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x204DA38u);
            ctx.R0 = 780396129u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203C0D8u, true);
            ctx.R14 = 0x204D987u;
            Recomp.PushActiveCall(0x204D986u);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204D986u)) return;
            resume_0204D986u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204D980u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x204D814u, true);
            goto resume_0204D814u;
            resume_0204D988u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204D980u, 4, true);
            // ~1 is 0xFFFFFFFE, which is −2 as a signed value. An equal result calls FUN_0203C0D8
            // with one constant and then loads another for the call at resume_0204D964u, before
            // FUN_02042DC4 runs again.
            ctx.R1 = 0x1u;
            ctx.R1 = ~ctx.R1;
            uint diff988 = ctx.R0 - ctx.R1;
            ctx.N = unchecked((int)diff988) < 0;
            ctx.Z = diff988 == 0;
            ctx.C = ctx.R0 >= ctx.R1;
            ctx.V = ((ctx.R0 ^ ctx.R1) & (ctx.R0 ^ diff988)) >> 31 != 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x204D99Au, true);
                goto resume_0204D99Au;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204D980u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x204DA3Cu);
            ctx.R0 = 4205345994u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203C0D8u, true);
            ctx.R14 = 0x204D997u;
            Recomp.PushActiveCall(0x204D996u);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204D996u)) return;
            resume_0204D996u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204D980u, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x204DA40u);
            ctx.R0 = 679509410u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x204D964u, true);
            goto resume_0204D964u;
            resume_0204D99Au:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204D980u, 3, true) + CPUTiming.FetchCycles(0x204D9A0u, 1, true);
            // FUN_0203DC3C is called twice with the entry address and a frame buffer, the second
            // time with the roles swapped: first (R13+0x48, entry), then (entry, R13+0x5C). It is
            // called once more at resume_0204DAEAu as (entry, R13+0x48).
            ctx.R1 = Loads.Word(ctx.R13 + 28u);
            ctx.R0 = ctx.R13 + 0x48u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203DC3Cu, true);
            ctx.R14 = 0x204D9A3u;
            Recomp.PushActiveCall(0x204D9A2u);
            Funcs.FUN_0203DC3C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204D9A2u)) return;
            resume_0204D9A2u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204D9A0u, 4, true);
            ctx.R0 = Loads.Word(ctx.R13 + 28u);
            ctx.R1 = ctx.R13 + 0x5Cu;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203DC3Cu, true);
            ctx.R14 = 0x204D9ABu;
            Recomp.PushActiveCall(0x204D9AAu);
            Funcs.FUN_0203DC3C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204D9AAu)) return;
            resume_0204D9AAu:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204D9A0u, 5, true);
            // FUN_020772E4 gets the entry address with R1 = 1 and R2 = R4 (0). Then FUN_02025A68
            // gets slot 68 with R0 = 12, and FUN_02025A28 gets R0 = R4 with a constant in R1.
            ctx.R0 = Loads.Word(ctx.R13 + 28u);
            ctx.R1 = 0x1u;
            ctx.R2 = ctx.R4;
            ctx.N = unchecked((int)ctx.R2) < 0;
            ctx.Z = ctx.R2 == 0;
            ctx.C = false;
            ctx.V = false;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20772E4u, true);
            ctx.R14 = 0x204D9B5u;
            Recomp.PushActiveCall(0x204D9B4u);
            Funcs.FUN_020772E4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204D9B4u)) return;
            resume_0204D9B4u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204D9A0u, 4, true);
            ctx.R1 = Loads.Word(ctx.R13 + 68u);
            ctx.R0 = 0xCu;
            ctx.N = unchecked((int)ctx.R0) < 0;
            ctx.Z = ctx.R0 == 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2025A68u, true);
            ctx.R14 = 0x204D9BDu;
            Recomp.PushActiveCall(0x204D9BCu);
            Funcs.FUN_02025A68(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204D9BCu)) return;
            resume_0204D9BCu:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204D9A0u, 2, true) + CPUTiming.FetchCycles(0x204D9C0u, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x204DA44u);
            ctx.R1 = 34598508u;
            ctx.R0 = ctx.R4;
            ctx.N = unchecked((int)ctx.R0) < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.C = false;
            ctx.V = false;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2025A28u, true);
            ctx.R14 = 0x204D9C5u;
            Recomp.PushActiveCall(0x204D9C4u);
            Funcs.FUN_02025A28(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204D9C4u)) return;
            resume_0204D9C4u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204D9C0u, 2, true);
            // The literal word at 0x204DA3C, also used before the −2 retry, is loaded again and
            // passed to FUN_0203C0D8 at resume_0204DA48u, which is reached here by fall-through.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x204DA3Cu);
            ctx.R0 = 4205345994u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x204DA48u, true);
            resume_0204DA48u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204DA40u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203C0D8u, true);
            ctx.R14 = 0x204DA4Du;
            Recomp.PushActiveCall(0x204DA4Cu);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204DA4Cu)) return;
            resume_0204DA4Cu:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204DA40u, 4, true);
            // FUN_02076A18 is given the record address from slot 32 and R1 = 2. A non-negative
            // result continues at resume_0204DA74u. A negative result stores 1 to R6+2, calls
            // FUN_02076A18 again with the same arguments, passes FUN_0200DFB8's result to
            // FUN_0203D064 with R0 = 1, and then takes resume_0204DA8Au.
            ctx.R0 = Loads.Word(ctx.R13 + 32u);
            ctx.R1 = 0x2u;
            ctx.N = unchecked((int)ctx.R1) < 0;
            ctx.Z = ctx.R1 == 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2076A18u, true);
            ctx.R14 = 0x204DA55u;
            Recomp.PushActiveCall(0x204DA54u);
            Funcs.FUN_02076A18(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204DA54u)) return;
            resume_0204DA54u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204DA40u, 2, true);
            ctx.N = unchecked((int)ctx.R0) < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.C = true;
            ctx.V = false;
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x204DA74u, true);
                goto resume_0204DA74u;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204DA40u, 4, true) + CPUTiming.FetchCycles(0x204DA60u, 2, true);
            ctx.R0 = 0x1u;
            Memory.Write16(ctx.R6 + 2u, (ushort)ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 32u);
            ctx.R1 = 0x2u;
            ctx.N = unchecked((int)ctx.R1) < 0;
            ctx.Z = ctx.R1 == 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2076A18u, true);
            ctx.R14 = 0x204DA65u;
            Recomp.PushActiveCall(0x204DA64u);
            Funcs.FUN_02076A18(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204DA64u)) return;
            resume_0204DA64u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204DA60u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x200DFB8u, true);
            ctx.R14 = 0x204DA69u;
            Recomp.PushActiveCall(0x204DA68u);
            Funcs.FUN_0200DFB8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204DA68u)) return;
            resume_0204DA68u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204DA60u, 4, true);
            ctx.R1 = ctx.R0;
            ctx.C = false;
            ctx.V = false;
            ctx.R0 = 0x1u;
            ctx.N = unchecked((int)ctx.R0) < 0;
            ctx.Z = ctx.R0 == 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203D064u, true);
            ctx.R14 = 0x204DA71u;
            Recomp.PushActiveCall(0x204DA70u);
            Funcs.FUN_0203D064(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204DA70u)) return;
            resume_0204DA70u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204DA60u, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x204DB10u);
            ctx.R0 = 2377075804u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x204DA8Au, true);
            goto resume_0204DA8Au;
            resume_0204DA74u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204DA60u, 4, true);
            // resume_0204DA74u stores R4 (0) to R6+2 and runs the constant and FUN_0203C2F8 pair.
            // A result of 2 takes resume_0204DA84u, and anything else goes to resume_0204DA92u.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x204DB14u);
            ctx.R0 = 3983066553u;
            Memory.Write16(ctx.R6 + 2u, (ushort)ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203C160u, true);
            ctx.R14 = 0x204DA7Du;
            Recomp.PushActiveCall(0x204DA7Cu);
            Funcs.FUN_0203C160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204DA7Cu)) return;
            resume_0204DA7Cu:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204DA60u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203C2F8u, true);
            ctx.R14 = 0x204DA81u;
            Recomp.PushActiveCall(0x204DA80u);
            Funcs.FUN_0203C2F8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204DA80u)) return;
            resume_0204DA80u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204DA80u, 2, true);
            uint diffA80 = ctx.R0 - 2u;
            ctx.N = unchecked((int)diffA80) < 0;
            ctx.Z = diffA80 == 0;
            ctx.C = ctx.R0 >= 2u;
            ctx.V = ((ctx.R0 ^ 2u) & (ctx.R0 ^ diffA80)) >> 31 != 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x204DA92u, true);
                goto resume_0204DA92u;
            }
            // resume_0204DA84u is also the target of the second FUN_0203C2F8 check at
            // resume_0204DAB2u. It stores 1 to R6+2 and, like the negative FUN_02076A18 path, ends
            // at resume_0204DA8Au. There slot 44 takes R4 (0), so resume_0204DAF2u sends control
            // back to the outer loop head.
            resume_0204DA84u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204DA80u, 3, true);
            Recomp.NoteBlock(ctx, 0x204DA84u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x204DA84u);
            }
            ctx.R0 = 0x1u;
            ctx.N = unchecked((int)ctx.R0) < 0;
            ctx.Z = ctx.R0 == 0;
            Memory.Write16(ctx.R6 + 2u, (ushort)ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x204DB18u);
            ctx.R0 = 1952551939u;
            resume_0204DA8Au:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204DA80u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203C0D8u, true);
            ctx.R14 = 0x204DA8Fu;
            Recomp.PushActiveCall(0x204DA8Eu);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204DA8Eu)) return;
            resume_0204DA8Eu:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204DA80u, 2, true);
            Memory.Write32(ctx.R13 + 44u, ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x204DAE0u, true);
            goto resume_0204DAE0u;
            resume_0204DA92u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204DA80u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2075834u, true);
            ctx.R14 = 0x204DA97u;
            Recomp.PushActiveCall(0x204DA96u);
            Funcs.FUN_02075834(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204DA96u)) return;
            resume_0204DA96u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204DA80u, 3, true);
            // FUN_02075834's result is compared unsigned with slot 68. A smaller value (for
            // example 3 against 5) passes a constant to FUN_0203C0D8 and sets slot 44 to 1, so the
            // inner loop runs again after resume_0204DAE0u. Otherwise the routine continues at
            // resume_0204DAA8u.
            ctx.R1 = Loads.Word(ctx.R13 + 68u);
            uint diffA96 = ctx.R0 - ctx.R1;
            ctx.N = unchecked((int)diffA96) < 0;
            ctx.Z = diffA96 == 0;
            ctx.C = ctx.R0 >= ctx.R1;
            ctx.V = ((ctx.R0 ^ ctx.R1) & (ctx.R0 ^ diffA96)) >> 31 != 0;
            if (ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x204DAA8u, true);
                goto resume_0204DAA8u;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204DA80u, 2, true) + CPUTiming.FetchCycles(0x204DAA0u, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x204DB1Cu);
            ctx.R0 = 57058453u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203C0D8u, true);
            ctx.R14 = 0x204DAA3u;
            Recomp.PushActiveCall(0x204DAA2u);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204DAA2u)) return;
            resume_0204DAA2u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204DAA0u, 3, true);
            ctx.R0 = 0x1u;
            Memory.Write32(ctx.R13 + 44u, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x204DAE0u, true);
            goto resume_0204DAE0u;
            resume_0204DAA8u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204DAA0u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x204DB20u);
            ctx.R0 = 2591028527u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203C160u, true);
            ctx.R14 = 0x204DAAFu;
            Recomp.PushActiveCall(0x204DAAEu);
            Funcs.FUN_0203C160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204DAAEu)) return;
            resume_0204DAAEu:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204DAA0u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203C2F8u, true);
            ctx.R14 = 0x204DAB3u;
            Recomp.PushActiveCall(0x204DAB2u);
            Funcs.FUN_0203C2F8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204DAB2u)) return;
            resume_0204DAB2u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204DAA0u, 2, true);
            uint diffAB2 = ctx.R0 - 2u;
            ctx.Z = diffAB2 == 0;
            ctx.C = ctx.R0 >= 2u;
            ctx.V = ((ctx.R0 ^ 2u) & (ctx.R0 ^ diffAB2)) >> 31 != 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x204DAB8u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x204DAA0u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x204DA84u, true);
                goto resume_0204DA84u;
            }
            resume_0204DAB8u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204DAA0u, 4, true);
            // Slot 68 is negated with NEG flags, so 5 becomes 0xFFFFFFFB, and the result goes to
            // FUN_02075840, matching the slot 52 step on the zero-result branch.
            ctx.R0 = Loads.Word(ctx.R13 + 68u);
            uint negAB8 = 0u - ctx.R0;
            ctx.N = unchecked((int)negAB8) < 0;
            ctx.Z = negAB8 == 0;
            ctx.C = ctx.R0 == 0;
            ctx.V = (ctx.R0 & negAB8) >> 31 != 0;
            ctx.R0 = negAB8;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2075840u, true);
            ctx.R14 = 0x204DAC1u;
            Recomp.PushActiveCall(0x204DAC0u);
            Funcs.FUN_02075840(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204DAC0u)) return;
            resume_0204DAC0u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204DAC0u, 13, true);
            // Five outgoing stack words are staged for FUN_0204CF84: R4 (0) at R13+0, +4 and +8,
            // then the buffer addresses R13+0x48 and R13+0x5C at +12 and +16. The register
            // arguments are slot 48 (record index), R7 (array selector), slot 40 (entry index) and
            // R4.
            Memory.Write32(ctx.R13, ctx.R4);
            Memory.Write32(ctx.R13 + 4u, ctx.R4);
            Memory.Write32(ctx.R13 + 8u, ctx.R4);
            ctx.R0 = ctx.R13 + 0x48u;
            Memory.Write32(ctx.R13 + 12u, ctx.R0);
            ctx.R0 = ctx.R13 + 0x5Cu;
            Memory.Write32(ctx.R13 + 16u, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 48u);
            ctx.R2 = Loads.Word(ctx.R13 + 40u);
            ctx.R1 = ctx.R7;
            ctx.R3 = ctx.R4;
            ctx.N = unchecked((int)ctx.R3) < 0;
            ctx.Z = ctx.R3 == 0;
            ctx.C = false;
            ctx.V = false;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x204CF84u, true);
            ctx.R14 = 0x204DADBu;
            Recomp.PushActiveCall(0x204DADAu);
            Funcs.FUN_0204CF84(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204DADAu)) return;
            resume_0204DADAu:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204DAC0u, 2, true);
            // A nonzero FUN_0204CF84 result jumps to resume_0204DAF2u, skipping the FUN_0203DC3C
            // call. Slot 44 was last set in this routine to 1 at resume_0204D814u, so the inner
            // loop then repeats. A zero result leaves through resume_0204D742u.
            ctx.Z = ctx.R0 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x204DAF2u, true);
                goto resume_0204DAF2u;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204DAC0u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x204D742u, true);
            goto resume_0204D742u;
            resume_0204DAE0u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204DAE0u, 2, true);
            // resume_0204DAE0u rebuilds the entry address from slot 56 or 60, chosen by R7, plus
            // R5. It then calls FUN_0203DC3C with that address and R13+0x48.
            ctx.Z = ctx.R7 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x204DAE8u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x204DAE0u, 2, true);
                ctx.R0 = Loads.Word(ctx.R13 + 56u);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x204DAEAu, true);
                goto resume_0204DAEAu;
            }
            resume_0204DAE8u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204DAE0u, 1, true);
            ctx.R0 = Loads.Word(ctx.R13 + 60u);
            resume_0204DAEAu:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204DAE0u, 4, true);
            uint sumAEA = ctx.R0 + ctx.R5;
            ctx.N = unchecked((int)sumAEA) < 0;
            ctx.Z = sumAEA == 0;
            ctx.C = sumAEA < ctx.R0;
            ctx.V = ((ctx.R0 ^ sumAEA) & (ctx.R5 ^ sumAEA)) >> 31 != 0;
            ctx.R0 = sumAEA;
            ctx.R1 = ctx.R13 + 0x48u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203DC3Cu, true);
            ctx.R14 = 0x204DAF3u;
            Recomp.PushActiveCall(0x204DAF2u);
            Funcs.FUN_0203DC3C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204DAF2u)) return;
            resume_0204DAF2u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204DAE0u, 3, true);
            // Slot 44 decides where the loop resumes. Zero, stored at resume_0204DA8Eu, restarts
            // at resume_0204D6F0u, and a nonzero value goes to resume_0204D814u.
            ctx.R0 = Loads.Word(ctx.R13 + 44u);
            ctx.Z = ctx.R0 == 0;
            ctx.C = true;
            ctx.V = false;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x204DAFAu, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x204DAE0u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x204D6F0u, true);
                goto resume_0204D6F0u;
            }
            resume_0204DAFAu:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204DAE0u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x204D814u, true);
            goto resume_0204D814u;
            resume_0204DAFCu:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204DAE0u, 2, true) + CPUTiming.FetchCycles(0x204DB00u, 2, true);
            // This is the common exit. R4 is cleared so that the returned R0 is 0, and
            // FUN_0205C7B4 gets 0. resume_0204DB06u is shared with the resume_0204D742u exit,
            // which arrives with R0 = R4 instead.
            ctx.R0 = 0x0u;
            ctx.R4 = 0x0u;
            ctx.N = unchecked((int)ctx.R4) < 0;
            ctx.Z = ctx.R4 == 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x205C7B4u, true);
            ctx.R14 = 0x204DB05u;
            Recomp.PushActiveCall(0x204DB04u);
            Funcs.FUN_0205C7B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204DB04u)) return;
            resume_0204DB04u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204DB00u, 1, true);
            ctx.R0 = 0x0u;
            ctx.N = unchecked((int)ctx.R0) < 0;
            ctx.Z = ctx.R0 == 0;
            resume_0204DB06u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x204DB00u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x205C264u, true);
            ctx.R14 = 0x204DB0Bu;
            Recomp.PushActiveCall(0x204DB0Au);
            Funcs.FUN_0205C264(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204DB0Au)) return;
            resume_0204DB0Au:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x204DB00u, 3, true);
            // R0 receives R4 before R4 is reloaded, so the caller sees the working R4 value rather
            // than the restored one; on the common exit that value is 0.
            ctx.R0 = ctx.R4;
            ctx.N = unchecked((int)ctx.R0) < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.C = false;
            ctx.V = false;
            // The epilogue undoes the prologue in reverse. The 180-byte frame is released, the
            // five saved words are read from the offsets they were written to, and R13 ends 20
            // bytes higher.
            ctx.R13 = ctx.R13 + 180u;
            uint popBase = ctx.R13;
            ctx.R4 = Memory.Read32(popBase);
            ctx.R5 = Memory.Read32(popBase + 4u);
            ctx.R6 = Memory.Read32(popBase + 8u);
            ctx.R7 = Memory.Read32(popBase + 12u);
            // The saved link word is not loaded back into R14. It is used only as the return
            // address: bit 0 gives the Thumb state, and the remaining bits are compared with
            // _tailMask.
            uint returnAddress = Memory.Read32(popBase + 16u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase, 5, false);
            ctx.R13 = popBase + 20u;
            // The Thumb flag for the jump charge comes from bit 0 of the popped address, the same
            // bit the CPSR update uses.
            Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1u) != 0u);
            // Any popped return address other than the entry link value is dispatched instead of
            // returned to. Addresses of branch-target labels in this routine jump straight to
            // their label through the switch.
            if ((returnAddress & ~1u) != _tailMask)
            {
                uint target = returnAddress & ~1u;
                switch (target)
                {
                    case 0x204D6DAu: goto resume_0204D6DAu;
                    case 0x204D6DCu: goto resume_0204D6DCu;
                    case 0x204D6E2u: goto resume_0204D6E2u;
                    case 0x204D6F0u: goto resume_0204D6F0u;
                    case 0x204D70Cu: goto resume_0204D70Cu;
                    case 0x204D71Au: goto resume_0204D71Au;
                    case 0x204D742u: goto resume_0204D742u;
                    case 0x204D74Cu: goto resume_0204D74Cu;
                    case 0x204D770u: goto resume_0204D770u;
                    case 0x204D772u: goto resume_0204D772u;
                    case 0x204D778u: goto resume_0204D778u;
                    case 0x204D792u: goto resume_0204D792u;
                    case 0x204D7A0u: goto resume_0204D7A0u;
                    case 0x204D7C0u: goto resume_0204D7C0u;
                    case 0x204D7C4u: goto resume_0204D7C4u;
                    case 0x204D7DEu: goto resume_0204D7DEu;
                    case 0x204D7F0u: goto resume_0204D7F0u;
                    case 0x204D814u: goto resume_0204D814u;
                    case 0x204D838u: goto resume_0204D838u;
                    case 0x204D83Cu: goto resume_0204D83Cu;
                    case 0x204D84Cu: goto resume_0204D84Cu;
                    case 0x204D852u: goto resume_0204D852u;
                    case 0x204D85Cu: goto resume_0204D85Cu;
                    case 0x204D85Eu: goto resume_0204D85Eu;
                    case 0x204D892u: goto resume_0204D892u;
                    case 0x204D8A0u: goto resume_0204D8A0u;
                    case 0x204D8D4u: goto resume_0204D8D4u;
                    case 0x204D8E0u: goto resume_0204D8E0u;
                    case 0x204D8E8u: goto resume_0204D8E8u;
                    case 0x204D8F6u: goto resume_0204D8F6u;
                    case 0x204D8FAu: goto resume_0204D8FAu;
                    case 0x204D952u: goto resume_0204D952u;
                    case 0x204D954u: goto resume_0204D954u;
                    case 0x204D95Au: goto resume_0204D95Au;
                    case 0x204D960u: goto resume_0204D960u;
                    case 0x204D962u: goto resume_0204D962u;
                    case 0x204D964u: goto resume_0204D964u;
                    case 0x204D980u: goto resume_0204D980u;
                    case 0x204D988u: goto resume_0204D988u;
                    case 0x204D99Au: goto resume_0204D99Au;
                    case 0x204DA48u: goto resume_0204DA48u;
                    case 0x204DA74u: goto resume_0204DA74u;
                    case 0x204DA84u: goto resume_0204DA84u;
                    case 0x204DA8Au: goto resume_0204DA8Au;
                    case 0x204DA92u: goto resume_0204DA92u;
                    case 0x204DAA8u: goto resume_0204DAA8u;
                    case 0x204DAB8u: goto resume_0204DAB8u;
                    case 0x204DAE0u: goto resume_0204DAE0u;
                    case 0x204DAE8u: goto resume_0204DAE8u;
                    case 0x204DAEAu: goto resume_0204DAEAu;
                    case 0x204DAF2u: goto resume_0204DAF2u;
                    case 0x204DAFAu: goto resume_0204DAFAu;
                    case 0x204DAFCu: goto resume_0204DAFCu;
                    case 0x204DB06u: goto resume_0204DB06u;
                }
                // This unsigned range test, target − 0x204D6AE < 0x476, covers 0x204D6AE up to
                // 0x204DB23. An address inside that range with no label, such as 0x204D700, raises
                // Recomp.JumpError. An address below the start wraps to a large value, as
                // 0x2000000 does, and is passed on.
                if (target - 0x204D6AEu < 0x476u)
                {
                    throw Recomp.JumpError("FUN_0204D6AC", 0x204DB0Eu, returnAddress);
                }
                // For a target outside the routine, R14 is saved before Recomp.IndirectJump runs
                // it, and Recomp.TailJump then gets that saved link and the entry mask. After
                // these calls, the CPSR update below still runs.
                uint savedLink = ctx.R14;
                Recomp.IndirectJump(ctx, returnAddress);
                Recomp.TailJump(ctx, savedLink, _tailMask);
            }
            // On a plain return only CPSR bit 5 (0x20, the Thumb state bit) changes, and it is
            // taken from bit 0 of the popped return address.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (returnAddress & 1u) << 5, 255);
        }
    }
}
