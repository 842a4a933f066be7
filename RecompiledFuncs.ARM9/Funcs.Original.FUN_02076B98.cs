using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static unsafe partial class Funcs
{
    public static partial class Original
    {
        // Function at 0x02076B98.
        public static void FUN_02076B98(RecompContext ctx)
        {
            // Records entry for tracing, then saves the return address with the Thumb bit cleared
            // so the epilogue can tell a plain return to the caller apart from a jump back into
            // this body.
            Recomp.NoteEntry(0x02076B98u);
            uint entry = ctx.R14 & ~1u;
            // When a suspended run is resuming, control skips the prologue and jumps to the label
            // whose address was saved. Each label here either follows a call or starts a loop.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02076BA4u)) goto L_02076BA4;
                if (Recomp.TakePendingResume(0x02076BBCu)) goto L_02076BBC;
                if (Recomp.TakePendingResume(0x02076BC6u)) goto L_02076BC6;
                if (Recomp.TakePendingResume(0x02076BD0u)) goto L_02076BD0;
                if (Recomp.TakePendingResume(0x02076BDAu)) goto L_02076BDA;
                if (Recomp.TakePendingResume(0x02076BDEu)) goto L_02076BDE;
                if (Recomp.TakePendingResume(0x02076C00u)) goto L_02076C00;
            }
            // Cycle counting charges instruction fetches per block. When the count reaches the
            // next scheduled event, pending events run before the block's memory effects.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02076B80u, 4, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02076BA0u, 2, true);
            Recomp.NoteBlock(ctx, 0x02076B98u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02076B98u);
            {
                // Pushes R4 and LR as an 8-byte frame, with R4 at the lower address, matching the
                // two reads in the epilogue.
                uint _sp_old = ctx.R13;
                uint _sp_new = _sp_old - 8;
                NTRModern.ARM9.Memory.Write32(_sp_new+0, ctx.R4);
                NTRModern.ARM9.Memory.Write32(_sp_new+4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving((_sp_new + 0), 2, true);
                ctx.R13 = _sp_old - 8;
            }
            // R4 is the loop index. R3 = 0 - 1 wraps to 0xFFFFFFFF, so each byte store below
            // writes 0xFF.
            ctx.R4 = 0x0u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles((0x02076C0Cu));
            ctx.R2 = 0x0219F8F4u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles((0x02076C10u));
            ctx.R1 = 0x0219F904u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles((0x02076C14u));
            ctx.R0 = 0x0219F8FCu;
            ctx.R3 = ctx.R4 - 0x1u;
        // Fills bytes 0 to 3 of the three tables at R2, R1 and R0 with 0xFF, writing all three
        // tables at each index in turn.
        L_02076BA4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02076BA0u, 6, true);
            Recomp.NoteBlock(ctx, 0x02076BA4u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02076BA4u);
            NTRModern.ARM9.Memory.Write8((uint)(ctx.R2 + ctx.R4), (byte)(ctx.R3));
            NTRModern.ARM9.Memory.Write8((uint)(ctx.R1 + ctx.R4), (byte)(ctx.R3));
            NTRModern.ARM9.Memory.Write8((uint)(ctx.R0 + ctx.R4), (byte)(ctx.R3));
            ctx.R4 = ctx.R4 + 0x1u;
            // These are the flags of R4 - 4. Looping while N differs from V is a signed less-than,
            // so with R4 starting at 0 the body runs for R4 = 0, 1, 2 and 3 and exits at 4.
            ctx.N = (int)(ctx.R4 - 0x00000004u) < 0; ctx.C = ctx.R4 >= 0x00000004u; ctx.V = (int)((ctx.R4 ^ 0x00000004u) & (ctx.R4 ^ (ctx.R4 - 0x00000004u))) < 0;
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02076BA4u, true);
                goto L_02076BA4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02076BA0u, 6, true);
            ctx.R0 = 0x1u;
            ctx.R1 = 0xEu;
            ctx.R2 = 0x0u;
            // R4 is reset to 0 and its flags are set. The later fill derives both its starting
            // index and its fill byte from R4's value after the four calls.
            ctx.R4 = 0x0u; ctx.N = (int)((ctx.R4)) < 0; ctx.Z = (ctx.R4) == 0x00000000u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C9F60u, true);
            // LR gets the resume address with bit 0 set. If the callee leaves the run unwinding
            // and no resume point is taken here, this function returns at once, so unwinding
            // continues outward.
            ctx.R14 = 0x02076BBCu + 1u; Recomp.PushActiveCall(0x02076BBCu); Funcs.FUN_020C9F60(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x02076BBCu)) return; }
        L_02076BBC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02076BA0u, 2, true) + CPUTiming.FetchCycles(0x02076BC0u, 3, true);
            // The four calls all pass R0 = 1, with R1 = 0xE or 0xF and R2 = 0 or 1, in the order
            // (E,0), (F,0), (E,1), (F,1).
            ctx.R0 = 0x1u;
            ctx.R1 = 0xFu;
            ctx.R2 = 0x0u; ctx.N = (int)((ctx.R2)) < 0; ctx.Z = (ctx.R2) == 0x00000000u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C9F60u, true);
            ctx.R14 = 0x02076BC6u + 1u; Recomp.PushActiveCall(0x02076BC6u); Funcs.FUN_020C9F60(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x02076BC6u)) return; }
        L_02076BC6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02076BC0u, 5, true);
            ctx.R0 = 0x1u;
            ctx.R1 = 0xEu;
            ctx.R2 = 0x1u; ctx.N = (int)((1)) < 0; ctx.Z = (1) == 0x00000000u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C9F60u, true);
            ctx.R14 = 0x02076BD0u + 1u; Recomp.PushActiveCall(0x02076BD0u); Funcs.FUN_020C9F60(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x02076BD0u)) return; }
        L_02076BD0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02076BC0u, 5, true);
            ctx.R0 = 0x1u;
            ctx.R1 = 0xFu;
            ctx.R2 = 0x1u; ctx.N = (int)((1)) < 0; ctx.Z = (1) == 0x00000000u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C9F60u, true);
            ctx.R14 = 0x02076BDAu + 1u; Recomp.PushActiveCall(0x02076BDAu); Funcs.FUN_020C9F60(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x02076BDAu)) return; }
        L_02076BDA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02076BC0u, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles((0x02076C18u));
            ctx.R0 = 0x0219F8D4u;
            // If the calls leave R4 at 0, R1 = 0xFFFFFFFF, so the next loop writes 0xFF to the
            // three bytes at offsets 0, 1 and 2.
            ctx.R1 = ctx.R4 - 0x1u;
        L_02076BDE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02076BC0u, 1, true) + CPUTiming.FetchCycles(0x02076BE0u, 3, true);
            Recomp.NoteBlock(ctx, 0x02076BDEu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02076BDEu);
            NTRModern.ARM9.Memory.Write8((uint)(ctx.R0 + ctx.R4), (byte)(ctx.R1));
            ctx.R4 = ctx.R4 + 0x1u;
            // Only N and V are computed for the signed compare against 3; Z and C keep their
            // earlier values.
            ctx.N = (int)(ctx.R4 - 0x00000003u) < 0; ctx.V = (int)((ctx.R4 ^ 0x00000003u) & (ctx.R4 ^ (ctx.R4 - 0x00000003u))) < 0;
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02076BDEu, true);
                goto L_02076BDE;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02076BE0u, 13, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles((0x02076C1Cu));
            ctx.R0 = 0x0219F8B4u;
            ctx.R2 = 0x0u;
            // R1 still holds the fill value, so offset 0x38 gets halfword 0xFFFF. The other listed
            // halfwords and bytes are zeroed through R2.
            NTRModern.ARM9.Memory.Write16((uint)(ctx.R0 + 0x38u), (ushort)(ctx.R1));
            NTRModern.ARM9.Memory.Write16((uint)(ctx.R0 + 0x3Au), (ushort)(ctx.R2));
            NTRModern.ARM9.Memory.Write16((uint)(ctx.R0 + 0x3Cu), (ushort)(ctx.R2));
            NTRModern.ARM9.Memory.Write16((uint)(ctx.R0 + 0x3Eu), (ushort)(ctx.R2));
            NTRModern.ARM9.Memory.Write16((uint)(ctx.R0 + 0xAu), (ushort)(ctx.R2));
            NTRModern.ARM9.Memory.Write8((uint)(ctx.R0 + 0x1Du), (byte)(ctx.R2));
            NTRModern.ARM9.Memory.Write8((uint)(ctx.R0 + 0x1Eu), (byte)(ctx.R2));
            NTRModern.ARM9.Memory.Write8((uint)(ctx.R0 + 0x1Fu), (byte)(ctx.R2));
            NTRModern.ARM9.Memory.Write8((uint)(ctx.R0 + 0x4u), (byte)(ctx.R2));
            Scheduler.Cycles += CPUTiming.ReadWordCycles((0x02076C20u));
            ctx.R0 = 0x0219F970u;
            // R1 becomes 0 as the fill byte and R2 serves as the index. The loop clears 32 bytes
            // from 0x0219F970, running R2 = 0 to 31 and exiting at 0x20.
            ctx.R1 = ctx.R2;
        L_02076C00:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02076C00u, 4, true);
            Recomp.NoteBlock(ctx, 0x02076C00u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02076C00u);
            NTRModern.ARM9.Memory.Write8((uint)(ctx.R0 + ctx.R2), (byte)(ctx.R1));
            ctx.R2 = ctx.R2 + 0x1u;
            ctx.N = (int)(ctx.R2 - 0x20u) < 0; ctx.Z = ctx.R2 == 0x20u; ctx.C = ctx.R2 >= 0x20u; ctx.V = (int)((ctx.R2 ^ 0x20u) & (ctx.R2 ^ (ctx.R2 - 0x20u))) < 0;
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02076C00u, true);
                goto L_02076C00;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02076C00u, 1, true) + 1;
        {
                uint _sp = ctx.R13;
                // Restores R4 and the return address from the frame pushed in the prologue, then
                // frees the 8 bytes of stack.
                ctx.R4 = NTRModern.ARM9.Memory.Read32(_sp+0);
                uint _ret = NTRModern.ARM9.Memory.Read32(_sp+4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp+0, 2, false);
                ctx.R13 = _sp + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(_ret, (_ret & 1u) != 0);
                // A normal return goes on to restore the CPSR T bit from bit 0 of the popped return address.
                if ((_ret & ~1u) == entry) goto L_02076C0C;
                // A popped address that matches one of this function's loop labels continues
                // there.
                switch(_ret & ~1u) {
                    case 0x02076BA4u: goto L_02076BA4;
                    case 0x02076BDEu: goto L_02076BDE;
                    case 0x02076C00u: goto L_02076C00;
                }
                // Any other address from 0x02076B9A up to 0x02076C23 is an invalid jump target.
                // Addresses outside that range go through the indirect jump helper, and then
                // TailJump is given the LR value held before that jump.
                if ((_ret & ~1u) - 0x02076B9Au < 0x8Au) { throw Recomp.JumpError("FUN_02076B98", 0x02076C08u, _ret); }
                uint __oldLR14 = ctx.R14;
                Recomp.IndirectJump(ctx, _ret);
                Recomp.TailJump(ctx, __oldLR14, entry);
            L_02076C0C:
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_ret & 1) << 5), 0xFF);
            }
            return;
        }
    }
}
