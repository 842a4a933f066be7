/*
 * Four routines emulate ARM7 code on a shared RecompContext register file and the guest Memory.
 * They charge cycle costs to Scheduler.Cycles and call Recomp.HandleEvents at the start of a block
 * whenever Cycles has reached Scheduler.NextEvent. Each method captures its caller's return
 * address from R14 with bit 0 cleared. Calls to other routines are wrapped in
 * PushActiveCall/PopActiveCall; after the call, an unwinding state ends the method unless
 * TryResumeAt accepts the label that follows. On a later entry, TakePendingResume can jump
 * straight back to such a label. Control leaves either by restoring the Thumb bit into CPSR when
 * the branch target is that return address, or through IndirectJump/TailJump.
 */
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;
using Memory = NTRModern.ARM7.Memory;

namespace RecompiledFuncs.ARM7;

public static unsafe partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes an index in R0 and multiplies it by 12 to get a record offset (R0 = 3 gives R5 =
        /// 36) into a table whose base is read from 0x037FBB9C. It consumes and calls the word
        /// stored there. It then ORs the bit 1 &lt;&lt; (halfword at index*2 in a second table)
        /// into a shared word. If a third table entry at the same offset is zero, it calls
        /// FUN_037FBE0C with that bit.
        /// </summary>
        public static void FUN_037FBB24(RecompContext ctx)
        {
            Recomp.NoteEntry(0x037FBB24u);
            var returnAddr = ctx.R14 & 0xFFFFFFFE;
            // A resumed call may only re-enter at the two labels after its calls. Taking one skips
            // the register push, so the four saved words are expected to be on the stack already.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x037FBB6Cu)) goto L_037FBB6C;
                if (Recomp.TakePendingResume(0x037FBB94u)) goto L_037FBB94;
            }
            Scheduler.Cycles += 38;
            Recomp.NoteBlock(ctx, 0x037FBB24u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037FBB24u);
            // Pushes R3, R4, R5 and R14 into the 16 bytes below R13, with R3 at the lowest
            // address. The epilogue pops them in the same order, so both must stay in step.
            var mp = ctx.R13;
            var mq = mp - 16;
            Memory.Write32(mq, ctx.R3);
            Memory.Write32(mq+4, ctx.R4);
            Memory.Write32(mq+8, ctx.R5);
            Memory.Write32(mq+12, ctx.R14);
            // The SequentialSaving amount for the 4-word burst is subtracted from the cycle count
            // charged so far.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(mq, 4);
            ctx.R13 = mp - 16;
            ctx.R1 = 12;
            // Multiply timing is taken from the operand in R1, which here is always the record
            // size 12.
            Scheduler.Cycles += CPUTiming.Multiply(ctx.R1);
            var a = (uint)ctx.R0 * (uint)ctx.R1;
            ctx.R5 = a;
            ctx.R2 = Loads.Word(0x037FBB9C);
            ctx.R3 = Loads.Word(0x037FBBA0);
            ctx.R4 = (uint)ctx.R0 << 1;
            ctx.R1 = Loads.Word((uint)ctx.R2 + (uint)ctx.R5);
            ctx.R0 = 0;
            ctx.R3 = Loads.Halfword((uint)ctx.R3 + (uint)ctx.R4);
            ctx.R4 = 1;
            // The table word is cleared after its old value is read into R1, so the pointer is
            // consumed once whether or not it turns out to be callable.
            Memory.Write32((uint)ctx.R2 + (uint)ctx.R5, ctx.R0);
            {
                // Compares the old pointer with zero. Only Z is used afterwards.
                uint lhs_1 = (uint)ctx.R1, rhs_1 = 0;
                uint result_1 = lhs_1 - rhs_1;
                ctx.N = (int)result_1 < 0;
                ctx.Z = result_1 == 0;
                ctx.C = lhs_1 >= rhs_1;
                ctx.V = ((int)((lhs_1 ^ rhs_1) & (lhs_1 ^ result_1)) < 0);
            }
            // Only the low byte of the loaded halfword is used as the shift count. This must
            // happen before the call, because the call can clobber R3.
            ctx.R4 = Shifter.LSL((uint)ctx.R4, (uint)ctx.R3 & 0xFF);
            if (ctx.Z)
            {
                Scheduler.Cycles += 4;
            }
            else
            {
                Scheduler.Cycles += 12;
                // The callee's argument in R0 comes from another table at the same 12-byte offset.
                // LookupFunc resolves the address held in R1 to a method, and R14 is set so the
                // callee returns to the next label.
                ctx.R0 = Loads.Word(0x037FBBA4);
                ctx.R0 = Loads.Word((uint)ctx.R0 + (uint)ctx.R5);
                ctx.R14 = 0x037FBB6C;
                var mr = ctx.R1;
                Scheduler.Cycles += CPUTiming.JumpCycles(mr, (mr & 1) != 0);
                ctx.R14 = 0x037FBB6C;
                Recomp.LookupFunc(mr)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FBB6Cu)) return;
            }
        // This label is reached in three ways: by falling through, by resuming, and from the
        // epilogue switch when the popped R14 equals it.
        L_037FBB6C:
            Scheduler.Cycles += 24;
            ctx.R2 = Loads.Word(0x037FBBA8);
            ctx.R0 = Loads.Word(0x037FBBAC);
            ctx.R1 = Loads.Word((uint)ctx.R2 + (0 + 0));
            // Sets the shifted bit in the word stored at the address read from 0x037FBBA8. Any
            // other bits already set there are kept.
            ctx.R1 = (uint)ctx.R1 | (uint)ctx.R4;
            Memory.Write32((uint)ctx.R2 + (0 + 0), ctx.R1);
            ctx.R0 = Loads.Word((uint)ctx.R0 + (uint)ctx.R5);
            {
                uint lhs_2 = (uint)ctx.R0, rhs_2 = 0;
                uint result_2 = lhs_2 - rhs_2;
                ctx.N = (int)result_2 < 0;
                ctx.Z = result_2 == 0;
                ctx.C = lhs_2 >= rhs_2;
                ctx.V = ((int)((lhs_2 ^ rhs_2) & (lhs_2 ^ result_2)) < 0);
            }
            // A nonzero entry skips the call. A zero entry calls FUN_037FBE0C with R0 set to the
            // single-bit mask.
            if (!ctx.Z)
            {
                Scheduler.Cycles += 4;
            }
            else
            {
                Scheduler.Cycles += 4;
                ctx.R0 = ctx.R4;
                Scheduler.Cycles += 4;
                ctx.R14 = 0x037FBB94;
                Recomp.PushActiveCall(0x037FBB94u);
                Funcs.FUN_037FBE0C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FBB94u)) return;
            }
        // This label is the epilogue. It pops the four saved words and branches on the popped R14.
        // A value equal to returnAddr is a normal return. The two internal labels jump back into
        // the body; for 0x037FBB94, continue re-runs the pop.
        L_037FBB94:
            while (true)
            {
                Scheduler.Cycles += 6;
                var ms = ctx.R13;
                var mt = ms;
                ctx.R3 = Memory.Read32(mt);
                ctx.R4 = Memory.Read32(mt + 4);
                ctx.R5 = Memory.Read32(mt + 8);
                ctx.R14 = Memory.Read32(mt + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(mt, 4);
                ctx.R13 = ms + 16;
                var mu = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(mu, (mu & 1) != 0);
                if ((mu & 0xFFFFFFFE) == returnAddr)
                {
                    goto L_037FBBAC;
                }
                switch (mu & 0xFFFFFFFE)
                {
                    case 0x037FBB6C:
                        goto L_037FBB6C;
                    case 0x037FBB94:
                        continue;
                }
                // Any other target from 0x037FBB26 up to 0x037FBB9B (0x037FBB26 + 118 =
                // 0x037FBB9C) lies inside this routine but is not a known label, so it throws.
                // Targets outside that range are handed to IndirectJump and then TailJump.
                if ((mu & 0xFFFFFFFE) - 0x037FBB26 < 118u) throw Recomp.JumpError("FUN_037FBB24", 0x037FBB98u, mu);
                var mv = ctx.R14;
                Recomp.IndirectJump(ctx, mu);
                Recomp.TailJump(ctx, mv, returnAddr);
            L_037FBBAC:
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 1) << 5), 255);
                return;
            }
        }

        /// <summary>
        /// Sets R0 to 0 and branches to the address stored at 0x037FBBBC. R14 is left untouched, so
        /// that target returns directly to this method's caller.
        /// </summary>
        public static void FUN_037FBBB0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x037FBBB0u);
            var returnAddr = ctx.R14 & 0xFFFFFFFE;
            Scheduler.Cycles += 8;
            Recomp.NoteBlock(ctx, 0x037FBBB0u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037FBBB0u);
            ctx.R12 = Loads.Word(0x037FBBBC);
            ctx.R0 = 0;
            var mw = ctx.R12;
            Scheduler.Cycles += CPUTiming.JumpCycles(mw, (mw & 1) != 0);
            // A target equal to the caller's return address needs only the CPSR update. Targets
            // from 0x037FBBB2 through 0x037FBBBB fall inside this stub and throw.
            if ((mw & 0xFFFFFFFE) != returnAddr)
            {
                if ((mw & 0xFFFFFFFE) - 0x037FBBB2 < 10u) throw Recomp.JumpError("FUN_037FBBB0", 0x037FBBB8u, mw);
                var mx = ctx.R14;
                Recomp.IndirectJump(ctx, mw);
                Recomp.TailJump(ctx, mx, returnAddr);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 1) << 5), 255);
        }

        /// <summary>
        /// Same shape as FUN_037FBBB0, but it passes R0 = 1 and reads its target from 0x037FBBCC.
        /// Targets from 0x037FBBC2 through 0x037FBBCB throw.
        /// </summary>
        public static void FUN_037FBBC0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x037FBBC0u);
            var returnAddr = ctx.R14 & 0xFFFFFFFE;
            Scheduler.Cycles += 8;
            Recomp.NoteBlock(ctx, 0x037FBBC0u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037FBBC0u);
            ctx.R12 = Loads.Word(0x037FBBCC);
            ctx.R0 = 1;
            var my = ctx.R12;
            Scheduler.Cycles += CPUTiming.JumpCycles(my, (my & 1) != 0);
            if ((my & 0xFFFFFFFE) != returnAddr)
            {
                if ((my & 0xFFFFFFFE) - 0x037FBBC2 < 10u) throw Recomp.JumpError("FUN_037FBBC0", 0x037FBBC8u, my);
                var mz = ctx.R14;
                Recomp.IndirectJump(ctx, my);
                Recomp.TailJump(ctx, mz, returnAddr);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 1) << 5), 255);
        }

        /// <summary>
        /// Calls FUN_027E3C70, then tail-calls FUN_027E3C54 with whatever R0 that call left.
        /// </summary>
        public static void FUN_027E3A6C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027E3A6Cu);
            var returnAddr = ctx.R14 & 0xFFFFFFFE;
            // The only resume point is the label after the first call. A resumed entry therefore
            // goes straight to the tail call.
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x027E3A70u))
            {
                goto L_027E3A70;
            }
            Scheduler.Cycles += 4;
            Recomp.NoteBlock(ctx, 0x027E3A6Cu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027E3A6Cu);
            Scheduler.Cycles += 22;
            ctx.R14 = 0x027E3A70;
            Recomp.PushActiveCall(0x027E3A70u);
            Funcs.FUN_027E3C70(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E3A70u)) return;
        L_027E3A70:
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 22;
            // TailJump receives the R14 value captured just before FUN_027E3C54 runs, together
            // with this method's return address.
            var na = ctx.R14;
            Funcs.FUN_027E3C54(ctx);
            Recomp.TailJump(ctx, na, returnAddr);
        }

        public static void static_2_027E3B24(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027E3B24u);
            var returnAddr = ctx.R14 & 0xFFFFFFFE;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x027E3B40u)) goto L_027E3B40;
                if (Recomp.TakePendingResume(0x027E3B5Cu)) goto L_027E3B5C;
                if (Recomp.TakePendingResume(0x027E3B64u)) goto L_027E3B64;
                if (Recomp.TakePendingResume(0x027E3BB0u)) goto L_027E3BB0;
                if (Recomp.TakePendingResume(0x027E3BBCu)) goto L_027E3BBC;
                if (Recomp.TakePendingResume(0x027E3BD0u)) goto L_027E3BD0;
                if (Recomp.TakePendingResume(0x027E3BD8u)) goto L_027E3BD8;
                if (Recomp.TakePendingResume(0x027E3BECu)) goto L_027E3BEC;
                if (Recomp.TakePendingResume(0x027E3C08u)) goto L_027E3C08;
                if (Recomp.TakePendingResume(0x027E3C1Cu)) goto L_027E3C1C;
                if (Recomp.TakePendingResume(0x027E3C24u)) goto L_027E3C24;
                if (Recomp.TakePendingResume(0x027E3C34u)) goto L_027E3C34;
            }
        // The retry loop jumps back here. Each pass repeats NoteBlock and the event check.
        L_027E3B24:
            Scheduler.Cycles += 14;
            Recomp.NoteBlock(ctx, 0x027E3B24u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027E3B24u);
            // If the status at R8 is not 8, the first helper is skipped and control goes straight
            // to L_027E3BB0.
            ctx.R0 = Loads.Halfword((uint)ctx.R8);
            {
                uint lhs_1 = (uint)ctx.R0, rhs_1 = 8;
                uint result_1 = lhs_1 - rhs_1;
                ctx.N = (int)result_1 < 0;
                ctx.Z = result_1 == 0;
                ctx.C = lhs_1 >= rhs_1;
                ctx.V = ((int)((lhs_1 ^ rhs_1) & (lhs_1 ^ result_1)) < 0);
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += 22;
                goto L_027E3BB0;
            }
            Scheduler.Cycles += 16;
            ctx.R0 = (uint)ctx.R13 + 12;
            ctx.R1 = (uint)ctx.R4;
            ctx.R2 = (uint)ctx.R7;
            Scheduler.Cycles += 22;
            ctx.R14 = 0x027E3B40;
            Recomp.PushActiveCall(0x027E3B40u);
            Funcs.FUN_027E2F00(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E3B40u)) return;
        L_027E3B40:
            Scheduler.Cycles += 14;
            ctx.R0 = Loads.Halfword((uint)ctx.R0 + (0 + 4));
            {
                uint lhs_2 = (uint)ctx.R0, rhs_2 = 0;
                uint result_2 = lhs_2 - rhs_2;
                ctx.N = (int)result_2 < 0;
                ctx.Z = result_2 == 0;
                ctx.C = lhs_2 >= rhs_2;
                ctx.V = ((int)((lhs_2 ^ rhs_2) & (lhs_2 ^ result_2)) < 0);
            }
            // If the result field is 0, R7 is written into the status halfword at R8 and control
            // continues at L_027E3BB0.
            if (ctx.Z)
            {
                Scheduler.Cycles += 22;
            }
            else
            {
                Scheduler.Cycles += 12;
                {
                    uint lhs_3 = (uint)ctx.R0, rhs_3 = 7;
                    uint result_3 = lhs_3 - rhs_3;
                    ctx.N = (int)result_3 < 0;
                    ctx.Z = result_3 == 0;
                    ctx.C = lhs_3 >= rhs_3;
                    ctx.V = ((int)((lhs_3 ^ rhs_3) & (lhs_3 ^ result_3)) < 0);
                }
                // The 12 is compared only when the value is not 7, so Z ends up set exactly for 7
                // or 12. Those two values retry; every other nonzero value goes on to L_027E3BB0.
                if (!ctx.Z)
                {
                    {
                        uint lhs_4 = (uint)ctx.R0, rhs_4 = 12;
                        uint result_4 = lhs_4 - rhs_4;
                        ctx.N = (int)result_4 < 0;
                        ctx.Z = result_4 == 0;
                        ctx.C = lhs_4 >= rhs_4;
                        ctx.V = ((int)((lhs_4 ^ rhs_4) & (lhs_4 ^ result_4)) < 0);
                    }
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += 22;
                    goto L_027E3B64;
                }
                Scheduler.Cycles += 4;
                Scheduler.Cycles += 22;
                goto L_027E3BB0;
            }
        L_027E3B5C:
            Scheduler.Cycles += 22;
            Memory.Write16((uint)ctx.R8, (ushort)ctx.R7);
            Scheduler.Cycles += 22;
            goto L_027E3BB0;
        L_027E3B64:
            Scheduler.Cycles += 12;
            ctx.R5 = (uint)ctx.R5 + 1;
            {
                uint lhs_5 = (uint)ctx.R5, rhs_5 = 2;
                uint result_5 = lhs_5 - rhs_5;
                ctx.N = (int)result_5 < 0;
                ctx.Z = result_5 == 0;
                ctx.C = lhs_5 >= rhs_5;
                ctx.V = ((int)((lhs_5 ^ rhs_5) & (lhs_5 ^ result_5)) < 0);
            }
            // N != V is a signed less-than test, so the loop repeats while the incremented R5 is
            // below 2. R5 = 0 becomes 1 and retries, while R5 = 1 becomes 2 and falls through.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += 22;
                goto L_027E3B24;
            }
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 22;
        // Calls FUN_027E2CB0 with the buffer and R1 = 1. A nonzero field at +4 of its result ends
        // the routine through FUN_027E3A6C with R0 = 0.
        L_027E3BB0:
            Scheduler.Cycles += 12;
            ctx.R0 = (uint)ctx.R13 + 12;
            ctx.R1 = 1;
            Scheduler.Cycles += 22;
            ctx.R14 = 0x027E3BBC;
            Recomp.PushActiveCall(0x027E3BBCu);
            Funcs.FUN_027E2CB0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E3BBCu)) return;
        L_027E3BBC:
            Scheduler.Cycles += 14;
            ctx.R1 = Loads.Halfword((uint)ctx.R0 + (0 + 4));
            {
                uint lhs_6 = (uint)ctx.R1, rhs_6 = 0;
                uint result_6 = lhs_6 - rhs_6;
                ctx.N = (int)result_6 < 0;
                ctx.Z = result_6 == 0;
                ctx.C = lhs_6 >= rhs_6;
                ctx.V = ((int)((lhs_6 ^ rhs_6) & (lhs_6 ^ result_6)) < 0);
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += 22;
            }
            else
            {
                Scheduler.Cycles += 8;
                ctx.R0 = 0;
                Scheduler.Cycles += 22;
                var nb = ctx.R14;
                Funcs.FUN_027E3A6C(ctx);
                Recomp.TailJump(ctx, nb, returnAddr);
                // Returning after the tail call keeps the later blocks from running on this path.
                return;
            }
        // Calls FUN_027E379C on the buffer. On a nonzero field, it tail-calls with R0 set to the
        // word stored at 0x027E3C68.
        L_027E3BD0:
            Scheduler.Cycles += 8;
            ctx.R0 = (uint)ctx.R13 + 12;
            Scheduler.Cycles += 22;
            ctx.R14 = 0x027E3BD8;
            Recomp.PushActiveCall(0x027E3BD8u);
            Funcs.FUN_027E379C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E3BD8u)) return;
        L_027E3BD8:
            Scheduler.Cycles += 14;
            ctx.R1 = Loads.Halfword((uint)ctx.R0 + (0 + 4));
            {
                uint lhs_7 = (uint)ctx.R1, rhs_7 = 0;
                uint result_7 = lhs_7 - rhs_7;
                ctx.N = (int)result_7 < 0;
                ctx.Z = result_7 == 0;
                ctx.C = lhs_7 >= rhs_7;
                ctx.V = ((int)((lhs_7 ^ rhs_7) & (lhs_7 ^ result_7)) < 0);
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += 22;
            }
            else
            {
                Scheduler.Cycles += 10;
                ctx.R0 = Loads.Word(0x027E3C68);
                Scheduler.Cycles += 22;
                var nc = ctx.R14;
                Funcs.FUN_027E3A6C(ctx);
                Recomp.TailJump(ctx, nc, returnAddr);
                return;
            }
        // 256 + 238 addresses the halfword at R8 + 494. When it is already nonzero, the
        // FUN_027E349C step and the store are skipped.
        L_027E3BEC:
            Scheduler.Cycles += 18;
            ctx.R0 = (uint)ctx.R8 + 256;
            ctx.R0 = Loads.Halfword((uint)ctx.R0 + (238 + 0));
            {
                uint lhs_8 = (uint)ctx.R0, rhs_8 = 0;
                uint result_8 = lhs_8 - rhs_8;
                ctx.N = (int)result_8 < 0;
                ctx.Z = result_8 == 0;
                ctx.C = lhs_8 >= rhs_8;
                ctx.V = ((int)((lhs_8 ^ rhs_8) & (lhs_8 ^ result_8)) < 0);
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += 22;
                goto L_027E3C24;
            }
            // Calls FUN_027E349C with the buffer and R11. A nonzero field tail-calls with the word
            // stored at 0x027E3C6C. Otherwise R11 is stored into R8 + 494.
            Scheduler.Cycles += 12;
            ctx.R0 = (uint)ctx.R13 + 12;
            ctx.R1 = (uint)ctx.R11;
            Scheduler.Cycles += 22;
            ctx.R14 = 0x027E3C08;
            Recomp.PushActiveCall(0x027E3C08u);
            Funcs.FUN_027E349C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E3C08u)) return;
        L_027E3C08:
            Scheduler.Cycles += 14;
            ctx.R1 = Loads.Halfword((uint)ctx.R0 + (0 + 4));
            {
                uint lhs_9 = (uint)ctx.R1, rhs_9 = 0;
                uint result_9 = lhs_9 - rhs_9;
                ctx.N = (int)result_9 < 0;
                ctx.Z = result_9 == 0;
                ctx.C = lhs_9 >= rhs_9;
                ctx.V = ((int)((lhs_9 ^ rhs_9) & (lhs_9 ^ result_9)) < 0);
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += 22;
            }
            else
            {
                Scheduler.Cycles += 10;
                ctx.R0 = Loads.Word(0x027E3C6C);
                Scheduler.Cycles += 22;
                var nd = ctx.R14;
                Funcs.FUN_027E3A6C(ctx);
                Recomp.TailJump(ctx, nd, returnAddr);
                return;
            }
        L_027E3C1C:
            Scheduler.Cycles += 22;
            ctx.R0 = (uint)ctx.R8 + 256;
            Memory.Write16((uint)ctx.R0 + (238 + 0), (ushort)ctx.R11);
        // Every path that reaches here sets the status at R8 to 2 and stores R6 at R8 + 408. It
        // then calls FUN_027E1730 and finishes by tail-calling FUN_027E3C44.
        L_027E3C24:
            Scheduler.Cycles += 44;
            ctx.R0 = 2;
            Memory.Write16((uint)ctx.R8, (ushort)ctx.R0);
            Memory.Write32((uint)ctx.R8 + (408 + 0), ctx.R6);
            Scheduler.Cycles += 22;
            ctx.R14 = 0x027E3C34;
            Recomp.PushActiveCall(0x027E3C34u);
            Funcs.FUN_027E1730(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E3C34u)) return;
        L_027E3C34:
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 22;
            var ne = ctx.R14;
            Funcs.FUN_027E3C44(ctx);
            Recomp.TailJump(ctx, ne, returnAddr);
        }
    }
}
