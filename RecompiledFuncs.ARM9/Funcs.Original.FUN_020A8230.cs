/*
 * Emulates a guest ARM9 Thumb routine at 0x020A8230 on a RecompContext. The object pointer
 * arriving in R0 is kept in R4, and the constant 0x02109BC0 is stored into the object's first
 * word. The routine then runs a chain of calls on that object: one only when bit 31 of the word at
 * offset 4 is clear, one through a function address read via that first word, and direct helper
 * calls on pointers into the object. It returns the same pointer in R0. Guest registers, flags and
 * stack memory are shared through ctx and Memory, and Scheduler.Cycles is charged block by block.
 */
using System;
using System.Runtime.CompilerServices;
using NTRModern.ARM9;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020A8230(LibRecomp.RecompContext ctx)
        {
            Recomp.NoteEntry(0x020A8230);
            // Bit 0 of the link register only marks Thumb state, so it is cleared for the address
            // comparison at the end. The value is taken before any resume jump, so it always holds
            // the R14 this call was entered with.
            uint savedLR = ctx.R14 & ~1u;
            // While a resume is pending, execution jumps straight to the label after the matching
            // call and skips the prologue. Each label is that call's return address with the Thumb
            // bit cleared: for example, R14 = 0x020A824D resumes at loc_020a824c.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020a824c)) goto loc_020a824c;
                if (Recomp.TakePendingResume(0x020a8254)) goto loc_020a8254;
                if (Recomp.TakePendingResume(0x020a825c)) goto loc_020a825c;
                if (Recomp.TakePendingResume(0x020a8264)) goto loc_020a8264;
                if (Recomp.TakePendingResume(0x020a826c)) goto loc_020a826c;
                if (Recomp.TakePendingResume(0x020a8274)) goto loc_020a8274;
                if (Recomp.TakePendingResume(0x020a827a)) goto loc_020a827a;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A8220, 8, true) + CPUTiming.FetchCycles(0x020A8240, 1, true);
            Recomp.NoteBlock(ctx, 0x020A8230);
            // Once the cycle counter reaches the next scheduled event, pending events are handled
            // before the body runs.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020A8230);
            /* push {r4, lr} */
            uint sp0 = ctx.R13;
            // The push puts R4 at SP-8 and LR at SP-4, the layout the final pop reads back. SP is
            // only lowered after both writes.
            uint sp1 = sp0 - 8;
            Memory.Write32(sp1, ctx.R4);
            Memory.Write32(sp1 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp1, 2, true);
            ctx.R13 = sp0 - 8;
            /* mov r4, r0 */
            ctx.R4 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A8280);
            ctx.R0 = 0x02109BC0u;
            ctx.R1 = Loads.Word(ctx.R4 + 0x4);
            Memory.Write32(ctx.R4, ctx.R0);
            ctx.R0 = 0x2u;
            // R0 becomes 2 << 30 = 0x80000000, so the AND below tests only bit 31 of the word at
            // R4+4. Only Z is updated by this test.
            ctx.R0 <<= 30;
            {
                uint tmp = ctx.R0 & ctx.R1;
                ctx.Z = tmp == 0;
            }
            // If bit 31 is set (Z clear), the call to FUN_020ABB38 is skipped and only the branch
            // is charged. If it is clear, the call runs.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A824C, true);
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A8240, 5, true);
                ctx.R0 = Loads.Word(ctx.R4 + 0x14);
                ctx.R1 = ctx.R4;
                // The first argument is the word at R4+0x14 plus 0x44: a word of 0x02200000 gives
                // R0 = 0x02200044. The second argument is the object itself. The add sets N, Z, C
                // and V like a flag-setting Thumb add.
                uint __flag_in = ctx.R0, __flag_imm = 0x44;
                uint __flag_r = __flag_in + __flag_imm;
                ctx.N = (int)__flag_r < 0; ctx.Z = __flag_r == 0;
                ctx.C = __flag_r < __flag_in;
                ctx.V = (int)((__flag_in ^ __flag_r) & (__flag_imm ^ __flag_r)) < 0;
                ctx.R0 = __flag_r;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020ABB38, true);
                // R14 holds the return address with bit 0 set for Thumb. PushActiveCall and
                // PopActiveCall bracket the call with the same address without that bit.
                ctx.R14 = 0x020A824D;
                Recomp.PushActiveCall(0x020A824C); Funcs.FUN_020ABB38(ctx); Recomp.PopActiveCall();
                // If the callee left an unwind in progress and TryResumeAt does not take this
                // address, the method returns at once and the rest of the body is not run.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a824c)) return;
            }
        loc_020a824c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A8240, 4, true);
            {
                // Adding 0 copies R4 into R0. N and Z follow R4, while C and V always come out
                // false, because a zero add can neither carry nor overflow.
                uint __flag_in = ctx.R4, __flag_imm = 0;
                uint __flag_r = __flag_in + __flag_imm;
                ctx.N = (int)__flag_r < 0; ctx.Z = __flag_r == 0;
                ctx.C = __flag_r < __flag_in;
                ctx.V = (int)((__flag_in ^ __flag_r) & (__flag_imm ^ __flag_r)) < 0;
                ctx.R0 = __flag_r;
            }
            /* ldr r1, [r0] */
            /* ldr r1, [r1,#0x10] */
            ctx.R1 = Loads.Word(ctx.R0);
            // The target is the word at offset 0x10 of the table whose address is in the object's
            // first word, which was set to 0x02109BC0 above. R0 still points at the object.
            ctx.R1 = Loads.Word(ctx.R1 + 0x10);
            uint jmp2961 = ctx.R1;
            ctx.R14 = 0x020a8255;
            Scheduler.Cycles += CPUTiming.JumpCycles(jmp2961, (jmp2961 & 1) != 0);
            ctx.R14 = 0x020a8255;
            {
                // LookupFunc maps the guest address, Thumb bit included, to the method to run.
                // This call is not wrapped in PushActiveCall, unlike the direct calls.
                var __target = Recomp.LookupFunc(jmp2961);
                __target(ctx);
            }
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a8254)) return;
        loc_020a8254:
            /* add r0, r4, #0x44 */
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A8240, 4, true);
            // From here each helper gets R0 pointing into the object at R4: offsets 0x44, 0x38,
            // 0x2C and 0x20 (FUN_020A7FD0 is called for both of the last two), and then the object
            // itself.
            ctx.R0 = ctx.R4;
            uint add2962lhs = ctx.R0;
            uint add2962rhs = 0x44;
            uint add2962res = add2962lhs + add2962rhs;
            ctx.N = (int)add2962res < 0;
            ctx.Z = add2962res == 0;
            ctx.C = add2962res < add2962lhs;
            ctx.V = (int)((add2962lhs ^ add2962res) & (add2962rhs ^ add2962res)) < 0;
            ctx.R0 = add2962res;
            /* bl #0x20A414C */
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A414C, true);
            ctx.R14 = 0x020a825d;
            Recomp.PushActiveCall(0x020A825C); Funcs.FUN_020A414C(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a825c)) return;
        loc_020a825c:
            /* add r0, r4, #0x38 */
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A8240, 2, true) + CPUTiming.FetchCycles(0x020A8260, 2, true);
            ctx.R0 = ctx.R4;
            uint add2963lhs = ctx.R0;
            uint add2963rhs = 0x38;
            uint add2963res = add2963lhs + add2963rhs;
            ctx.N = (int)add2963res < 0;
            ctx.Z = add2963res == 0;
            ctx.C = add2963res < add2963lhs;
            ctx.V = (int)((add2963lhs ^ add2963res) & (add2963rhs ^ add2963res)) < 0;
            ctx.R0 = add2963res;
            /* bl #0x20A4648 */
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4648, true);
            ctx.R14 = 0x020a8265;
            Recomp.PushActiveCall(0x020A8264); Funcs.FUN_020A4648(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a8264)) return;
        loc_020a8264:
            /* add r0, r4, #0x2c */
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A8260, 4, true);
            ctx.R0 = ctx.R4;
            uint add2964lhs = ctx.R0;
            uint add2964rhs = 0x2c;
            uint add2964res = add2964lhs + add2964rhs;
            ctx.N = (int)add2964res < 0;
            ctx.Z = add2964res == 0;
            ctx.C = add2964res < add2964lhs;
            ctx.V = (int)((add2964lhs ^ add2964res) & (add2964rhs ^ add2964res)) < 0;
            ctx.R0 = add2964res;
            /* bl #0x20A7FD0 */
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A7FD0, true);
            ctx.R14 = 0x020a826d;
            Recomp.PushActiveCall(0x020A826C); Funcs.FUN_020A7FD0(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a826c)) return;
        loc_020a826c:
            /* add r0, r4, #0x20 */
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A8260, 4, true);
            ctx.R0 = ctx.R4;
            uint add2965lhs = ctx.R0;
            uint add2965rhs = 0x20;
            uint add2965res = add2965lhs + add2965rhs;
            ctx.N = (int)add2965res < 0;
            ctx.Z = add2965res == 0;
            ctx.C = add2965res < add2965lhs;
            ctx.V = (int)((add2965lhs ^ add2965res) & (add2965rhs ^ add2965res)) < 0;
            ctx.R0 = add2965res;
            /* bl #0x20A7FD0 */
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A7FD0, true);
            ctx.R14 = 0x020a8275;
            Recomp.PushActiveCall(0x020A8274); Funcs.FUN_020A7FD0(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a8274)) return;
        loc_020a8274:
            /* add r0, r4, #0 */
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A8260, 3, true);
            uint add2966lhs = ctx.R4;
            uint add2966rhs = 0;
            uint add2966res = add2966lhs + add2966rhs;
            ctx.N = (int)add2966res < 0;
            ctx.Z = add2966res == 0;
            ctx.C = add2966res < add2966lhs;
            ctx.V = (int)((add2966lhs ^ add2966res) & (add2966rhs ^ add2966res)) < 0;
            ctx.R0 = add2966res;
            /* bl #0x20A8E5C */
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A8E5C, true);
            ctx.R14 = 0x020a827b;
            Recomp.PushActiveCall(0x020A827A); Funcs.FUN_020A8E5C(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a827a)) return;
        loc_020a827a:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020A8260, 2, true);
            {
                // The value returned in R0 is the incoming object pointer, with flags from a zero
                // add.
                uint __flag_in = ctx.R4, __flag_imm = 0;
                uint __flag_r = __flag_in + __flag_imm;
                ctx.N = (int)__flag_r < 0; ctx.Z = __flag_r == 0;
                ctx.C = __flag_r < __flag_in;
                ctx.V = (int)((__flag_in ^ __flag_r) & (__flag_imm ^ __flag_r)) < 0;
                ctx.R0 = __flag_r;
            }
            /* pop {r4, pc} */
            uint popSp = ctx.R13;
            uint popAddr = popSp;
            // The pop reads back R4 and the return address from the 8 bytes the push wrote, then
            // raises SP by 8.
            ctx.R4 = Memory.Read32(popAddr);
            uint nextPc = Memory.Read32(popAddr + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddr, 2, false);
            ctx.R13 = popSp + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(nextPc, (nextPc & 1) != 0);
            // A popped address equal to the entry LR is the normal return. Any other address is
            // first tried as a local label, then checked against this routine's own range, and
            // otherwise passed to IndirectJump.
            if ((nextPc & ~1u) != savedLR)
            {
                switch (nextPc & ~1u)
                {
                    case 0x020a824c: goto loc_020a824c; 
                    case 0x020a8254: goto loc_020a8254; 
                }
                // One unsigned compare covers 0x020A8232 through 0x020A8283. For example,
                // 0x020A8260 gives 0x2E < 82 and throws, while 0x020A8230 wraps to 0xFFFFFFFE and
                // goes on to the indirect jump.
                if (((nextPc & ~1u) - 0x020a8232) < 82)
                    throw Recomp.JumpError(nameof(FUN_020A8230), 0x020a827c, nextPc);
                // The current R14 is saved before IndirectJump, so that TailJump gets both it and
                // the entry LR.
                uint __tailSavedLR = ctx.R14;
                Recomp.IndirectJump(ctx, nextPc);
                Recomp.TailJump(ctx, __tailSavedLR, savedLR);
            }
            // CPSR bit 5 is the Thumb flag. Only that bit changes, and it is taken from bit 0 of
            // the return address.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((nextPc & 1) << 5), 0xFF);
        }

    }
}
