/*
 * Calls FUN_020A4C08 with R1 set to 1, then returns 1 in R0 if that call left R0 signed
 * non-negative, or 0xFFFFFFFF otherwise. R4 is saved and restored through an 8-byte stack frame. A
 * pending resume can re-enter at either labelled point after the call, and the blocks add their
 * fetch and jump costs to Scheduler.Cycles. The popped return address is compared with the one
 * held on entry to choose between a plain return, a local jump or an indirect jump.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020A786C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020A786Cu);
            // Entry return address with its Thumb bit cleared; a popped address equal to it ends
            // the function with a plain return.
            uint a = ((uint)ctx.R14 & ~1u);
            if (Recomp.HasPendingResume) {
                // Resuming past the call skips the prologue, so R4 and the stack frame must
                // already hold their saved values.
                if (Recomp.TakePendingResume(0x020A7876u)) {
                    goto Label_020A7876;
                }
                if (Recomp.TakePendingResume(0x020A787Cu)) {
                    goto Label_020A787C;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A7860u, 5, true);
            Recomp.NoteBlock(ctx, 0x020A786Cu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x020A786Cu);
            }
            var d = ((uint)ctx.R13);
            uint e = ((uint)(d - 8u));
            // R4 goes at the lower address and the return address 4 bytes above it, the layout the
            // epilogue reads back.
            Memory.Write32(e, ((uint)ctx.R4));
            Memory.Write32((e + 4u), ((uint)ctx.R14));
            Scheduler.Cycles -= CPUTiming.SequentialSaving(e, 2, true);
            ctx.R13 = ((uint)(d - 8u));
            ctx.R1 = 1u;
            uint f = 1u;
            ctx.N = (((int)(f)) < 0);
            ctx.Z = (f == 0u);
            ctx.R4 = f;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4C08u, true);
            // Bit 0 set marks a Thumb return to the instruction after the call.
            ctx.R14 = 0x020A7877u;
            Recomp.PushActiveCall(0x020A7876u);
            Funcs.FUN_020A4C08(ctx);
            Recomp.PopActiveCall();
            // When an unwind cannot resume here, control leaves with R4 and the stack frame not
            // restored.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A7876u)) {
                return;
            }
        Label_020A7876:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A7860u, 2, true);
            var g = ((uint)ctx.R0);
            uint h = 0u;
            uint i = ((uint)(g - h));
            ctx.N = (((int)(i)) < 0);
            ctx.V = (((int)((g ^ h) & (g ^ i))) < 0);
            // N equal to V means R0 >= 0 as signed: R0 = 5 keeps R4 = 1, while R0 = 0xFFFFFFFE
            // sets only N and falls through.
            if (ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A787Cu, true);
                goto Label_020A787C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A7860u, 1, true);
            // 1 - 2 wraps to 0xFFFFFFFF, the value returned for a negative result.
            ctx.R4 = ((uint)((uint)ctx.R4 - 2u));
        Label_020A787C:
            Scheduler.Cycles += ((long)(1u + CPUTiming.FetchCycles(0x020A7860u, 2, true)));
            var j = ((uint)ctx.R4);
            uint k = 0u;
            uint l = ((uint)(j + k));
            ctx.N = (((int)(l)) < 0);
            ctx.Z = (l == 0u);
            // Adding zero leaves R4 unchanged, so C and V always end clear.
            ctx.C = (l < j);
            ctx.V = (((int)((j ^ l) & (k ^ l))) < 0);
            ctx.R0 = l;
            var m = ((uint)ctx.R13);
            var n = m;
            ctx.R4 = Memory.Read32(n);
            uint o = Memory.Read32((n + 4u));
            Scheduler.Cycles -= CPUTiming.SequentialSaving(n, 2, false);
            ctx.R13 = ((uint)(m + 8u));
            Scheduler.Cycles += CPUTiming.JumpCycles(o, ((o & 1u) != 0u));
            {
                uint p = (o & ~1u);
                if (p != a) {
                    if (p == 0x020A787Cu) {
                        goto Label_020A787C;
                    }
                    // The unsigned check covers 0x020A786E to 0x020A787F; inside that range only
                    // 0x020A787C has a label to land on.
                    if ((p - 0x020A786Eu) < 0x12u) {
                        throw Recomp.JumpError("FUN_020A786C", 0x020A787Eu, o);
                    }
                    // R14 is read before IndirectJump so TailJump receives the link value from
                    // before the jump, together with the entry return address.
                    uint q = ((uint)ctx.R14);
                    Recomp.IndirectJump(ctx, o);
                    Recomp.TailJump(ctx, q, a);
                }
            }
            // The CPSR T bit (bit 5) follows bit 0 of the return address.
            ctx.WriteCPSR(((ctx.CPSR & ~0x20u) | (((uint)o & 1u) << 5)), 0xFF);
        }
    }
}
