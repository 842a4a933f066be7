/*
 * Runs the guest routine at 0x02008A74 on the emulated register state in ctx. It pushes an 8-byte
 * frame onto the guest stack and calls FUN_02008A3C with R1 set to a fixed word and R2 pointing at
 * that frame. If that call's R0 is nonzero, the routine returns it. If R0 comes back zero, it
 * calls FUN_0200877C and returns the word stored at the frame base instead. Pending resumes
 * re-enter at the call sites or at the closing pop, and the pop chooses between a plain return, a
 * local jump, an error and an indirect jump.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_02008A74(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02008A74);
            // Keeps the entry return address with the Thumb bit cleared, so the final pop can tell
            // an ordinary return from any other target.
            uint R14_CALLER0 = ctx.R14 & ~1u;
            // A resume skips the prologue and jumps to the matching call site or to the pop, so
            // the guest stack frame must already be in place.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02008A7E)) goto cs0_resume_02008A7E;
                if (Recomp.TakePendingResume(0x02008A86)) goto cs0_resume_02008A86;
                if (Recomp.TakePendingResume(0x02008A88)) goto cs0_resume_02008A88;
            }
            Cycles += CPUTiming.FetchCycles(0x02008A60, 5, true);
            Recomp.NoteBlock(ctx, 0x02008A74);
            if (Cycles >= NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x02008A74);
            }
            /* push {r3, lr} */
            uint cs0_tmp0 = ctx.R13;
            uint cs0_tmp1 = cs0_tmp0 - 8;
            Memory.Write32(cs0_tmp1, ctx.R3);
            // The frame holds R3 at sp and LR at sp+4, and the R3 slot doubles as the 4-byte
            // buffer whose address goes out in R2.
            Memory.Write32(cs0_tmp1 + 4, ctx.R14);
            Cycles -= CPUTiming.SequentialSaving(cs0_tmp1, 2, true);
            ctx.R13 = cs0_tmp0 - 8;
            Cycles += CPUTiming.ReadWordCycles(0x02008A8C);
            /* ldr r1, [pc] */
            ctx.R1 = 0x020087D1;
            // R2 = sp hands the callee the address of the saved-R3 slot; the pop later reloads R3
            // from that same slot, so R3 comes back holding whatever is in it then.
            ctx.R2 = ctx.R13;
            Cycles += CPUTiming.JumpCycles(0x02008A3C, true);
            // The return address is the call site plus one, with bit 0 marking a Thumb return.
            ctx.R14 = 0x02008A7F;
            /* bl */
            Recomp.PushActiveCall(0x02008A7E);
            Funcs.FUN_02008A3C(ctx);
            Recomp.PopActiveCall();
            // When unwinding and this call site is not the resume point, the routine returns at
            // once and leaves its pushed frame on the guest stack.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02008A7E)) return;
            cs0_resume_02008A7E:
            Cycles += CPUTiming.FetchCycles(0x02008A60, 1, true) + CPUTiming.FetchCycles(0x02008A80, 1, true);
            /* cmp r0, #0 */
            {
                // Comparing with zero always sets C and clears V, and only Z drives the branch
                // below.
                uint cs0_tmp2 = ctx.R0;
                uint cs0_tmp3 = 0u;
                uint cs0_tmp4 = cs0_tmp2 - cs0_tmp3;
                ctx.N = (int)cs0_tmp4 < 0;
                ctx.Z = cs0_tmp4 == 0;
                ctx.C = cs0_tmp2 >= cs0_tmp3;
                ctx.V = ((int)((cs0_tmp2 ^ cs0_tmp3) & (cs0_tmp2 ^ cs0_tmp4))) < 0;
            }
            // A nonzero R0 (for example 3) goes straight to the pop and is returned unchanged.
            if (!ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x02008A88, true);
                goto cs0_resume_02008A88;
            }
            Cycles += CPUTiming.FetchCycles(0x02008A80, 2, true);
            Cycles += CPUTiming.JumpCycles(0x0200877C, true);
            ctx.R14 = 0x02008A87;
            /* bl */
            Recomp.PushActiveCall(0x02008A86);
            Funcs.FUN_0200877C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02008A86)) return;
            // After FUN_0200877C returns, R0 is replaced by the word at sp, which is the slot
            // whose address was passed to FUN_02008A3C.
            cs0_resume_02008A86:
            Cycles += CPUTiming.FetchCycles(0x02008A80, 1, true);
            /* ldr r0, [sp] */
            ctx.R0 = Loads.Word(ctx.R13);
cs0_resume_02008A88:
loop:
            Cycles += 1 + CPUTiming.FetchCycles(0x02008A80, 1, true);
            /* pop {r3, lr} */
            uint cs2_tmp0 = ctx.R13;
            uint cs2_tmp1 = cs2_tmp0;
            ctx.R3 = Memory.Read32(cs2_tmp1);
            uint cs2_tmp2 = Memory.Read32(cs2_tmp1 + 4);
            Cycles -= CPUTiming.SequentialSaving(cs2_tmp1, 2, false);
            ctx.R13 = cs2_tmp0 + 8;
            Cycles += CPUTiming.JumpCycles(cs2_tmp2, (cs2_tmp2 & 1) != 0);
            // For a popped target other than the entry LR, 0x02008A88 reruns the pop, other
            // addresses inside this routine throw, and anything else goes through IndirectJump and
            // then TailJump.
            if ((cs2_tmp2 & ~1u) != R14_CALLER0)
            {
                if ((cs2_tmp2 & ~1u) == 0x02008A88) goto loop;
                if ((cs2_tmp2 & ~1u) is >= 0x02008A76 and <= 0x02008A8F) throw Recomp.JumpError("FUN_02008A74", 0x02008A88, cs2_tmp2);
                uint cs2_bxsave = ctx.R14;
                Recomp.IndirectJump(ctx, cs2_tmp2);
                Recomp.TailJump(ctx, cs2_bxsave, R14_CALLER0);
            }
            // On an ordinary return, CPSR bit 5 (the Thumb flag) is set from bit 0 of the popped
            // address: 0x02001235 sets it and 0x02001234 clears it.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((cs2_tmp2 & 1u) << 5), 0xFFu);
        }
    }
}
