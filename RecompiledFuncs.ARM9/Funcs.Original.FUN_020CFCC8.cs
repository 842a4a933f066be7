using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

using static NTRModern.ARM9.Memory;
using static RecompiledFuncs.ARM9.Funcs;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Copies fields from the source record in R1 into the record in R0. The low halfword of
        /// word +4 goes to halfword +4. Word +24 and the sign-extended low halfwords of words +8,
        /// +12 and +28 are then passed on to FUN_020CFCF4, with R2 = 0xFFFFFFFF.
        /// </summary>
        public static void FUN_020CFCC8(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020cfcc8u);
            // Bit 0 is cleared so the popped return address can be compared with this value to
            // tell a normal return from a jump.
            uint __saved_reentry = ctx.R14 & ~1u;
            // When a pending resume names the return point after the call, the body is skipped and
            // only the epilogue runs.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x020cfcf0u))
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020cfcc0u, 12, true) + CPUTiming.FetchCycles(0x020cfce0u, 8, true);
                Recomp.NoteBlock(ctx, 0x020cfcc8u);
                // PUSH {R1, R2, R3, R14}
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020cfcc8u);
                // The saved R1 and R2 slots are later overwritten with the two stack arguments for
                // the callee. R1 and R2 therefore come back from the final pop holding those
                // arguments, not their entry values.
                uint __pushAddr = (ctx.R13 - 16);
                Write32(__pushAddr, ctx.R1);
                Write32(__pushAddr + 4, ctx.R2);
                Write32(__pushAddr + 8, ctx.R3);
                Write32(__pushAddr + 12, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__pushAddr, 4, true);
                ctx.R13 = ctx.R13 - 16;
                // ADDS R3, R1, #0
                {
                    // Adding zero leaves r equal to a, so V always ends up false.
                    uint a = (uint)ctx.R1, b = 0, r = (uint)(a + b);
                    ctx.V = (int)(((a ^ r) & (b ^ r)) & 0x80000000u) != 0;
                    ctx.R3 = r;
                }
                // LDR R1, [R3, #4]
                ctx.R1 = Loads.Word(ctx.R3 + 4);
                // MOV R2, #0
                ctx.R2 = (uint)0;
                // STRH R1, [R0, #4]
                Write16(ctx.R0 + 4, (ushort)(ctx.R1));
                // LDR R1, [R3, #0xc]
                ctx.R1 = Loads.Word(ctx.R3 + 12);
                // MVNS R2, R2
                ctx.R2 = ~ctx.R2;
                // LSL R1, R1, #0x10
                ctx.R1 = ctx.R1 << 16;
                // ASR R1, R1, #0x10
                ctx.R1 = (uint)((int)ctx.R1 >> 16);
                // STR R1, [R13]
                Write32(ctx.R13, ctx.R1);
                // LDR R1, [R3, #0x1c]
                ctx.R1 = Loads.Word(ctx.R3 + 28);
                // LSL R1, R1, #0x10
                ctx.R1 = ctx.R1 << 16;
                // ASR R1, R1, #0x10
                ctx.R1 = (uint)((int)ctx.R1 >> 16);
                // STR R1, [R13, #4]
                Write32(ctx.R13 + 4, ctx.R1);
                // LDR R1, [R3, #0x18]
                ctx.R1 = Loads.Word(ctx.R3 + 24);
                // LDR R3, [R3, #0x8]
                ctx.R3 = Loads.Word(ctx.R3 + 8);
                // LSL R3, R3, #0x10
                ctx.R3 = ctx.R3 << 16;
                // ASRS R3, R3, #0x10
                {
                    uint v = (uint)((int)(ctx.R3) >> 16);
                    ctx.N = ((int)v < 0);
                    ctx.Z = (v == 0);
                    ctx.C = ((ctx.R3 & 0x8000u) != 0);
                    ctx.R3 = v;
                }
                // BL FUN_020CFCF4
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020cfcf4u, true);
                // Bit 0 set marks a Thumb return, and the callee takes 0x020cfcf0 as its normal
                // return address.
                ctx.R14 = 0x020cfcf1u;
                Recomp.PushActiveCall(0x020cfcf0u);
                Funcs.FUN_020CFCF4(ctx);
                Recomp.PopActiveCall();
                // While unwinding, this returns at once unless the resume target is this call
                // site.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cfcf0u))
                    return;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020cfce0u, 1, true);
            // LDMIA SP!, {R1, R2, R3, R15}
            uint __base = ctx.R13;
            uint __addr = __base;
            ctx.R1 = Read32(__addr);
            ctx.R2 = Read32(__addr + 4);
            ctx.R3 = Read32(__addr + 8);
            uint target = Read32(__addr + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 4, false);
            ctx.R13 = __base + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
            if ((target & ~1u) != __saved_reentry)
            {
                // A target inside this routine past its entry cannot be entered from here.
                if (((target & ~1u) >= 0x020cfccau) && ((target & ~1u) < 0x020cfcf2u))
                {
                    throw Recomp.JumpError("FUN_020CFCC8", 0x020cfcf0u, target);
                }
                uint __saved_ret = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, __saved_ret, __saved_reentry);
            }
            // Bit 5 of CPSR is the Thumb state bit and follows bit 0 of the return address. An odd
            // return address sets it and an even one clears it.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | (((target & 1u)) << 5), 0x000000FF);
        }
    }
}
