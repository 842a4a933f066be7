/*
 * Runs an emulated ARM9 Thumb routine that reserves a 160-byte scratch area on the stack and
 * passes its address in R0 to five helper calls in a fixed order. The first call also gets
 * 34657696 in R1 and zero in R2. The third gets R1 = 6 and whatever R0 the second call left. The
 * results of the third and fourth calls are stored in two consecutive words at the fixed address
 * 35304592. The label after each call is a resume point for unwinding.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // Block entry points: 0x020C9C94, 0x020C9CA4, 0x020C9CAA, 0x020C9CB0, 0x020C9CBC, 0x020C9CC4
        public static void FUN_020C9C94(RecompContext ctx)
        {
            Recomp.NoteEntry(34380948u);
            var savedLR = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34380964u)) goto L0;
                if (Recomp.TakePendingResume(34380970u)) goto L1;
                if (Recomp.TakePendingResume(34380976u)) goto L2;
                if (Recomp.TakePendingResume(34380988u)) goto L3;
                if (Recomp.TakePendingResume(34380996u)) goto L4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34380928, 6, true) + CPUTiming.FetchCycles(34380960, 2, true);
            Recomp.NoteBlock(ctx, 34380948u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 34380948u); }
            // Saves R3–R5 and R14 in a 16-byte frame, then lowers SP by 160 for the scratch area,
            // whose base R5 reloads into R0 before the later calls.
            var sp_old_21_0 = ctx.R13;
            var sp_21_0 = sp_old_21_0 - 16;
            Memory.Write32(sp_21_0 + 0, ctx.R3);
            Memory.Write32(sp_21_0 + 4, ctx.R4);
            Memory.Write32(sp_21_0 + 8, ctx.R5);
            Memory.Write32(sp_21_0 + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_21_0, 4, true); // STMDB SP!
            ctx.R13 = sp_old_21_0 - 16;
            ctx.R13 = ctx.R13 - 160;
            ctx.R5 = ctx.R13;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34381000);
            ctx.R1 = 34657696u;
            {
                var rn = ctx.R5;
                var op2 = 0u;
                var rd = rn + op2;
                ctx.C = (uint)rd < (uint)rn; ctx.V = (int)((rn ^ rd) & (op2 ^ rd)) < 0;
                ctx.R0 = rn + op2; // ADDS
            }
            var rn_419 = 0u;
            ctx.N = (int)rn_419 < 0; ctx.Z = (uint)rn_419 == 0; ctx.R2 = rn_419; // MOVS
            Scheduler.Cycles += CPUTiming.JumpCycles(33742876, true);
            // The return address is the call site plus 1, a Thumb return. When unwinding,
            // execution continues at the next label only if TryResumeAt accepts the call site;
            // otherwise the routine returns at once.
            ctx.R14 = 34380965;
            Recomp.PushActiveCall(34380964u);
            Funcs.FUN_0202E01C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34380964u)) return;
    L0: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(34380960, 3, true);
            {
                var rn = ctx.R5;
                var op2 = 0u;
                var rd = rn + op2;
                ctx.C = (uint)rd < (uint)rn; ctx.V = (int)((rn ^ rd) & (op2 ^ rd)) < 0;
                ctx.R0 = rn + op2; // ADDS
            }
            var rn_423 = ctx.R0;
            ctx.N = (int)rn_423 < 0; ctx.Z = (uint)rn_423 == 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(33743020, true);
            ctx.R14 = 34380971;
            Recomp.PushActiveCall(34380970u);
            Funcs.FUN_0202E0AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34380970u)) return;
    L1: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(34380960, 3, true);
            ctx.R1 = 6u;
            var rn_425 = ctx.R1;
            ctx.N = (int)rn_425 < 0; ctx.Z = (uint)rn_425 == 0;
            // This is the only call charged with the flag false; R0 passes through unchanged from
            // the previous call.
            Scheduler.Cycles += CPUTiming.JumpCycles(33654772, false);
            ctx.R14 = 34380977;
            Recomp.PushActiveCall(34380976u);
            Funcs.FUN_020187F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34380976u)) return;
    L2: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(34380960, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34381004);
            // R4 keeps the fixed address across the next call so that call's result can be stored
            // at R4 + 4.
            ctx.R4 = 35304592u;
            ctx.R1 = 1u;
            Memory.Write32((ctx.R4), ctx.R0);
            {
                var rn = ctx.R5;
                var op2 = 0u;
                var rd = rn + op2;
                ctx.C = (uint)rd < (uint)rn; ctx.V = (int)((rn ^ rd) & (op2 ^ rd)) < 0;
                ctx.R0 = rn + op2; // ADDS
            }
            var rn_428 = ctx.R0;
            ctx.N = (int)rn_428 < 0; ctx.Z = (uint)rn_428 == 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(33742096, true);
            ctx.R14 = 34380989;
            Recomp.PushActiveCall(34380988u);
            Funcs.FUN_0202DD10(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34380988u)) return;
    L3: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(34380960, 2, true) + CPUTiming.FetchCycles(34380992, 2, true);
            Memory.Write32((ctx.R4 + 4), ctx.R0);
            {
                var rn = ctx.R5;
                var op2 = 0u;
                var rd = rn + op2;
                ctx.C = (uint)rd < (uint)rn; ctx.V = (int)((rn ^ rd) & (op2 ^ rd)) < 0;
                ctx.R0 = rn + op2; // ADDS
            }
            var rn_431 = ctx.R0;
            ctx.N = (int)rn_431 < 0; ctx.Z = (uint)rn_431 == 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(33742912, true);
            ctx.R14 = 34380997;
            Recomp.PushActiveCall(34380996u);
            Funcs.FUN_0202E040(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34380996u)) return;
    L4: ;
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34380992, 2, true);
            // The scratch area is released first, so the pop reads the frame pushed at entry.
            ctx.R13 = ctx.R13 + 160;
            var sp_old_434_174 = ctx.R13;
            var sp_434_174 = sp_old_434_174;
            ctx.R3 = Memory.Read32(sp_434_174 + 0);
            ctx.R4 = Memory.Read32(sp_434_174 + 4);
            ctx.R5 = Memory.Read32(sp_434_174 + 8);
            var _c = Memory.Read32(sp_434_174 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_434_174, 4, false); // LDMIA SP!
            ctx.R13 = sp_old_434_174 + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(_c, (_c & 1) != 0);
            // A return to the caller sets the T bit from bit 0 of the target and exits. A target
            // inside this function's own range raises JumpError.
            if ((_c & ~1u) == savedLR) { ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_c & 0x1u) << 5), 0xFF); return; }
            if ((_c & ~1u) - 34380950 < 58) throw Recomp.JumpError("FUN_020C9C94", 34380998, _c);
            // Other targets go through IndirectJump and TailJump, and then the T bit is set the
            // same way.
            var savedLR_874 = ctx.R14;
            Recomp.IndirectJump(ctx, _c);
            Recomp.TailJump(ctx, savedLR_874, savedLR);
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_c & 0x1u) << 5), 0xFF);
        }
    }
}
