/*
 * Runs a group of ARM Thumb routines as C#: each method updates the registers in RecompContext,
 * guest memory through Memory and Loads, and the cycle count in Scheduler. FUN_0201711C saves its
 * four argument registers and link register on the guest stack, clears bit 31 of the caller's R1
 * and compares it against two constants to choose one of three paths. The paths call FUN_020163B4
 * directly, call FUN_02017504, or call FUN_02015440 to fill a stack buffer and then call
 * FUN_020163B4 with that buffer. The short methods after it either load a fixed target into R3 and
 * branch there, or save R3 and LR around a single call. Every call site can be resumed by label
 * when Recomp has a pending resume, so a call chain that unwinds can be re-entered part way
 * through.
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
        /// <summary>
        /// Keeps its frame on the guest stack as follows: [SP] is a one-word outgoing stack
        /// argument, SP+4..SP+19 is a 16-byte buffer, SP+20 holds the saved LR, and SP+24..SP+39
        /// hold the caller's R0..R3. All three paths end with the same epilogue, which pops that
        /// frame and branches to the saved LR through R3.
        /// </summary>
        public static void FUN_0201711C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0201711c);
            // Caller's return address with the Thumb bit cleared, used at each bx to tell a plain
            // return from a jump elsewhere.
            var ret = ctx.R14 & 0xfffffffeu;
            // On a resumed entry control goes straight to the label after the matching call, or to
            // one of the two branch targets, skipping the prologue because the frame is already on
            // the stack.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0201713e)) goto L_0201713e;
                if (Recomp.TakePendingResume(0x02017146)) goto L_02017146;
                if (Recomp.TakePendingResume(0x02017158)) goto L_02017158;
                if (Recomp.TakePendingResume(0x02017160)) goto L_02017160;
                if (Recomp.TakePendingResume(0x0201716a)) goto L_0201716a;
                if (Recomp.TakePendingResume(0x02017180)) goto L_02017180;
            }
            // Charges the fetch cost of the entry block before anything runs, so the event check
            // below sees the updated count.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02017100, 2, true) + CPUTiming.FetchCycles(0x02017120, 8, true);
            Recomp.NoteBlock(ctx, 0x0201711c);
            // Pending scheduler events are handled before the first stack write.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0201711c);
            {
                // Stores R0..R3 at SP-16..SP-4 so the caller's arguments can be reloaded later
                // from SP+24 and SP+28 once the rest of the frame is built.
                var spBase = ctx.R13;
                var spEnd = spBase - 16u;
                Memory.Write32(spEnd + 0u, ctx.R0);
                Memory.Write32(spEnd + 4u, ctx.R1);
                Memory.Write32(spEnd + 8u, ctx.R2);
                Memory.Write32(spEnd + 12u, ctx.R3);
                // Four stores to consecutive words cost less than four separate ones, so the
                // saving CPUTiming reports is taken back off the count.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(spEnd, 4, true);
                ctx.R13 = spBase - 16;
            }
            {
                var addr = ctx.R13;
                Memory.Write32(addr - 4u, ctx.R14);
                ctx.R13 = addr - 4;
            }
            // Reserves the 20-byte local area; the offsets 24 and 28 used below reach past it and
            // past the saved LR to the caller's R0 and R1.
            ctx.R13 = ctx.R13 - 20;
            ctx.R1 = Loads.Word(ctx.R13 + 28);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02017188);
            ctx.R0 = 2147483647u;
            ctx.R2 = 0u;
            // Clears bit 31, so R1 is never negative in the signed compares that follow; for
            // example 0x80000005 becomes 0x00000005.
            ctx.R1 = ctx.R1 & ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201718c);
            ctx.R0 = 1072243195u;
            {
                // Sets N, Z and V as a subtraction would but writes no register; C keeps its old
                // value on this path.
                var r = ctx.R1 - ctx.R0;
                ctx.N = (r & 0x80000000u) != 0; ctx.Z = r == 0u;
                ctx.V = ((ctx.R1 ^ ctx.R0) & (ctx.R1 ^ r) & 0x80000000u) != 0;
            }
            // Z clear and N equal to V means R1 is greater than R0 as signed values, which selects
            // the later path at L_02017146.
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02017146, true);
                goto L_02017146;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02017120, 7, true);
            // The constant 1 becomes the stack argument at [SP] for FUN_020163B4.
            ctx.R0 = 1u;
            Memory.Write32(ctx.R13, ctx.R0);
            // Reloads the caller's R0 and R1 unmasked from the saved copies, because R1 was
            // changed by the mask.
            ctx.R0 = Loads.Word(ctx.R13 + 24);
            ctx.R1 = Loads.Word(ctx.R13 + 28);
            // R3 is set to R2 + 0, so R2 and R3 both end up 0; C and V come out clear and N and Z
            // follow the zero result.
            var _argT = ctx.R2;
            {
                ctx.R2 = (uint)_argT;
                ctx.R3 = (uint)(ctx.R2 + 0);
                { var r = (uint)ctx.R3; ctx.N = (r & 0x80000000u) != 0; ctx.Z = r == 0u; ctx.C = (uint)(ctx.R3) < (uint)(ctx.R2); ctx.V = ((~(ctx.R2 ^ 0)) & (ctx.R2 ^ ctx.R3) & 0x80000000u) != 0; }
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020163b4, true);
            // The return address keeps bit 0 set so a return lands back in Thumb state.
            ctx.R14 = 0x0201713f;
            Recomp.PushActiveCall(0x0201713e);
            Funcs.FUN_020163B4(ctx);
            Recomp.PopActiveCall();
            // While unwinding, this method returns unless this call site is the one being resumed,
            // in which case execution carries on at the label below.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201713e)) return;
        L_0201713e:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02017120, 1, true) + CPUTiming.FetchCycles(0x02017140, 3, true);
            // Epilogue: drop the local area, pop the saved LR into R3, then discard the four saved
            // argument words so SP is back at its value on entry.
            ctx.R13 = ctx.R13 + 20;
            {
                var addr = ctx.R13;
                ctx.R3 = Memory.Read32(addr + 0u);
                ctx.R13 = addr + 4;
            }
            ctx.R13 = ctx.R13 + 16;
            var _retBx1 = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(_retBx1, (_retBx1 & 1u) != 0u);
            // Computed branch: bx r3
            if ((_retBx1 & unchecked((uint)~1)) != ret)
            {
                // Only the two in-function branch targets have labels here; any other address
                // inside this method's code range has no label and raises JumpError.
                switch (_retBx1 & unchecked((uint)~1))
                {
                    case 0x02017146: goto L_02017146;
                    case 0x02017160: goto L_02017160;
                }
                if ((_retBx1 & unchecked((uint)~1)) >= 0x0201711e && (_retBx1 & unchecked((uint)~1)) < 0x02017194)
                    throw Recomp.JumpError("FUN_0201711C", 0x02017144, _retBx1);
                // For a target outside the method, R14 is captured before IndirectJump runs the
                // target, and TailJump is given both that value and the entry return address.
                var _tbRt1 = ctx.R14;
                Recomp.IndirectJump(ctx, _retBx1);
                Recomp.TailJump(ctx, _tbRt1, ret);
            }
            // Bit 5 of CPSR (the Thumb flag) is set from bit 0 of the return address, and the other
            // bits are written back unchanged.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_retBx1 & 1u) << 5), 0xFF);
            return;
        // Reached from the branch after the first compare, by resume, or by a computed branch; R1
        // still holds the masked value when entered from the compare.
        L_02017146:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02017140, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02017190);
            ctx.R0 = 2146435072u;
            {
                // This compare also sets C, unlike the first one.
                var r = ctx.R1 - ctx.R0;
                ctx.N = (r & 0x80000000u) != 0; ctx.Z = r == 0u; ctx.C = ctx.R1 >= ctx.R0;
                ctx.V = ((ctx.R1 ^ ctx.R0) & (ctx.R1 ^ r) & 0x80000000u) != 0;
            }
            // N differing from V means R1 is below R0 as signed values, which sends control to
            // L_02017160.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02017160, true);
                goto L_02017160;
            }
            // Builds the arguments for FUN_02017504 as the caller's R0:R1 pair passed twice, in
            // R0:R1 and again in R2:R3.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02017140, 6, true);
            ctx.R0 = Loads.Word(ctx.R13 + 24);
            ctx.R1 = Loads.Word(ctx.R13 + 28);
            ctx.R2 = ctx.R0;
            var _argT3 = ctx.R1;
            {
                ctx.R1 = (uint)_argT3;
                ctx.R3 = (uint)(ctx.R1 + 0);
                { var r = (uint)ctx.R3; ctx.N = (r & 0x80000000u) != 0; ctx.Z = r == 0u; ctx.C = (uint)(ctx.R3) < (uint)(ctx.R1); ctx.V = ((~(ctx.R1 ^ 0)) & (ctx.R1 ^ ctx.R3) & 0x80000000u) != 0; }
            }
            // This is the only direct call here whose JumpCycles flag is false; the other direct
            // calls pass true, and computed branches pass bit 0 of the target.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02017504, false);
            ctx.R14 = 0x02017159;
            Recomp.PushActiveCall(0x02017158);
            Funcs.FUN_02017504(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02017158)) return;
        // Same epilogue as after the first call: local area, saved LR into R3, then the saved
        // arguments.
        L_02017158:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02017140, 4, true);
            ctx.R13 = ctx.R13 + 20;
            {
                var addr = ctx.R13;
                ctx.R3 = Memory.Read32(addr + 0u);
                ctx.R13 = addr + 4;
            }
            ctx.R13 = ctx.R13 + 16;
            var _retBx2 = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(_retBx2, (_retBx2 & 1u) != 0u);
            // Computed branch: bx r3
            if ((_retBx2 & unchecked((uint)~1)) != ret)
            {
                switch (_retBx2 & unchecked((uint)~1))
                {
                    case 0x02017146: goto L_02017146;
                    case 0x02017160: goto L_02017160;
                }
                if ((_retBx2 & unchecked((uint)~1)) >= 0x0201711e && (_retBx2 & unchecked((uint)~1)) < 0x02017194)
                    throw Recomp.JumpError("FUN_0201711C", 0x0201715e, _retBx2);
                var _tbRt2 = ctx.R14;
                Recomp.IndirectJump(ctx, _retBx2);
                Recomp.TailJump(ctx, _tbRt2, ret);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_retBx2 & 1u) << 5), 0xFF);
            return;
        // Reached when the masked R1 is below the second constant.
        L_02017160:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02017160, 5, true);
            ctx.R0 = Loads.Word(ctx.R13 + 24);
            ctx.R1 = Loads.Word(ctx.R13 + 28);
            // R2 points at the 16-byte local buffer, which FUN_02015440 gets along with the
            // caller's R0:R1.
            ctx.R2 = (uint)(ctx.R13 + 4);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02015440, true);
            ctx.R14 = 0x0201716b;
            Recomp.PushActiveCall(0x0201716a);
            Funcs.FUN_02015440(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201716a)) return;
        // Turns bit 0 of the value FUN_02015440 returned in R0 into a sign: the left shift by 31
        // keeps only bit 0, and the logical right shift by 30 leaves R1 as 0 or 2.
        L_0201716a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02017160, 11, true);
            ctx.R0 = ctx.R0 << 0x1f;
            ctx.R1 = ctx.R0 >> (int)0x1e;
            ctx.R0 = 1u;
            {
                // R0 becomes 1 - R1: a returned 2 gives R1 = 0 and R0 = 1, while a returned 3
                // gives R1 = 2 and R0 = 0xFFFFFFFF.
                var r = ctx.R0 - ctx.R1;
                ctx.N = (r & 0x80000000u) != 0; ctx.Z = r == 0u; ctx.C = ctx.R0 >= ctx.R1;
                ctx.V = ((ctx.R0 ^ ctx.R1) & (ctx.R0 ^ r) & 0x80000000u) != 0;
                ctx.R0 = r;
            }
            // The computed 1 or 0xFFFFFFFF is the stack argument for the second FUN_020163B4 call,
            // taking the place of the constant 1 used on the first path.
            Memory.Write32(ctx.R13, ctx.R0);
            // Passes the four words at SP+4..SP+19, the buffer handed to FUN_02015440, as R0..R3.
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            ctx.R1 = Loads.Word(ctx.R13 + 8);
            ctx.R2 = Loads.Word(ctx.R13 + 12);
            ctx.R3 = Loads.Word(ctx.R13 + 16);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020163b4, true);
            ctx.R14 = 0x02017181;
            Recomp.PushActiveCall(0x02017180);
            Funcs.FUN_020163B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02017180)) return;
        L_02017180:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02017180, 4, true);
            ctx.R13 = ctx.R13 + 20;
            {
                var addr = ctx.R13;
                ctx.R3 = Memory.Read32(addr + 0u);
                ctx.R13 = addr + 4;
            }
            ctx.R13 = ctx.R13 + 16;
            var _retBx3 = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(_retBx3, (_retBx3 & 1u) != 0u);
            // Computed branch: bx r3
            if ((_retBx3 & unchecked((uint)~1)) != ret)
            {
                switch (_retBx3 & unchecked((uint)~1))
                {
                    case 0x02017146: goto L_02017146;
                    case 0x02017160: goto L_02017160;
                }
                if ((_retBx3 & unchecked((uint)~1)) >= 0x0201711e && (_retBx3 & unchecked((uint)~1)) < 0x02017194)
                    throw Recomp.JumpError("FUN_0201711C", 0x02017186, _retBx3);
                var _tbRt3 = ctx.R14;
                Recomp.IndirectJump(ctx, _retBx3);
                Recomp.TailJump(ctx, _tbRt3, ret);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_retBx3 & 1u) << 5), 0xFF);
        }
        /// <summary>
        /// Loads a fixed target into R3 and branches there with bx, touching no stack and saving no
        /// registers; JumpError is raised only if the target falls inside this method's own six
        /// bytes.
        /// </summary>
        public static void FUN_02017194(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02017194u);
            var ret = ctx.R14 & 0xfffffffeu;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02017180, 2, true);
            Recomp.NoteBlock(ctx, 0x02017194);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02017194);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02017198);
            // The literal is the branch target; the cycle charge above covers the load from the
            // literal pool.
            ctx.R3 = 33632209u;
            var _retBx4 = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(_retBx4, (_retBx4 & 1u) != 0u);
            // Computed branch: bx r3
            switch (_retBx4 & unchecked((uint)~1))
            {
                // The switch has only a default case, so every target takes this one path.
                default:
                    if ((_retBx4 & unchecked((uint)~1)) != ret)
                    {
                        if ((_retBx4 & unchecked((uint)~1)) >= 0x02017196 && (_retBx4 & unchecked((uint)~1)) < 0x0201719c)
                            throw Recomp.JumpError("FUN_02017194", 0x02017196, _retBx4);
                        var _tbRt4 = ctx.R14;
                        Recomp.IndirectJump(ctx, _retBx4);
                        Recomp.TailJump(ctx, _tbRt4, ret);
                    }
                    // The Thumb bit is taken from bit 0 of ctx.R14 as it stands after any jump,
                    // not from the branch target.
                    ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 0xFF);
                    return;
            }
        }
        /// <summary>
        /// Same shape as FUN_02017194 with a different literal target: load R3, branch through it,
        /// and set the Thumb bit from ctx.R14.
        /// </summary>
        public static void FUN_0201719C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0201719cu);
            var ret = ctx.R14 & 0xfffffffeu;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02017180, 2, true);
            Recomp.NoteBlock(ctx, 0x0201719c);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0201719c);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020171a0);
            ctx.R3 = 33633585u;
            var _retBx5 = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(_retBx5, (_retBx5 & 1u) != 0u);
            // Computed branch: bx r3
            switch (_retBx5 & unchecked((uint)~1))
            {
                default:
                    if ((_retBx5 & unchecked((uint)~1)) != ret)
                    {
                        if ((_retBx5 & unchecked((uint)~1)) >= 0x0201719e && (_retBx5 & unchecked((uint)~1)) < 0x020171a4)
                            throw Recomp.JumpError("FUN_0201719C", 0x0201719e, _retBx5);
                        var _tbRt5 = ctx.R14;
                        Recomp.IndirectJump(ctx, _retBx5);
                        Recomp.TailJump(ctx, _tbRt5, ret);
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 0xFF);
                    return;
            }
        }
        /// <summary>
        /// Wraps one call to FUN_020139E4: pushes R3 and LR, makes the call, then pops R3 and the
        /// return address and branches to it. The only resume point is the call's return site,
        /// which skips the push and the call because the saved words are already on the stack.
        /// </summary>
        public static void FUN_020171A4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020171a4u);
            var ret = ctx.R14 & 0xfffffffeu;
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x020171aa))
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020171a0, 3, true);
                Recomp.NoteBlock(ctx, 0x020171a4);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020171a4);
                {
                    // R3 is stored at the lower address and LR above it, and the pop below reads
                    // them back in that order.
                    var spBase = ctx.R13;
                    var spEnd = spBase - 8u;
                    Memory.Write32(spEnd + 0u, ctx.R3);
                    Memory.Write32(spEnd + 4u, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(spEnd, 2, true);
                    ctx.R13 = spBase - 8;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020139e4, true);
                ctx.R14 = 0x020171ab;
                Recomp.PushActiveCall(0x020171aa);
                Funcs.FUN_020139E4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020171aa)) return;
            }
            // R3 gets back its pushed value, and the saved LR becomes the branch target v; the two
            // sequential loads take back a saving in the same way the pushes did.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020171a0, 1, true);
            uint v;
            {
                var addr = ctx.R13;
                ctx.R3 = Memory.Read32(addr + 0u);
                v = Memory.Read32(addr + 4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, false);
                ctx.R13 = addr + 8;
            }
            var _retBx6 = v;
            Scheduler.Cycles += CPUTiming.JumpCycles(_retBx6, (_retBx6 & 1u) != 0u);
            switch (_retBx6 & unchecked((uint)~1))
            {
                default:
                    // Any target other than the entry return address that lies inside this
                    // method's six bytes raises JumpError; outside targets go through IndirectJump
                    // and TailJump.
                    if ((_retBx6 & unchecked((uint)~1)) != ret)
                    {
                        if ((_retBx6 & unchecked((uint)~1)) >= 0x020171a6 && (_retBx6 & unchecked((uint)~1)) < 0x020171ac)
                            throw Recomp.JumpError("FUN_020171A4", 0x020171aa, _retBx6);
                        var _tbRt6 = ctx.R14;
                        Recomp.IndirectJump(ctx, _retBx6);
                        Recomp.TailJump(ctx, _tbRt6, ret);
                    }
                    // Unlike the literal-branch methods, the Thumb bit here comes from bit 0 of
                    // the popped return address.
                    ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_retBx6 & 1u) << 5), 0xFF);
                    return;
            }
        }
        /// <summary>
        /// Same shape as FUN_02017194: the literal at 0x020171b0 is loaded into R3 and branched to,
        /// with no stack use.
        /// </summary>
        public static void FUN_020171AC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020171acu);
            var ret = ctx.R14 & 0xfffffffeu;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020171a0, 2, true);
            Recomp.NoteBlock(ctx, 0x020171ac);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020171ac);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020171b0);
            ctx.R3 = 33635457u;
            var _retBx7 = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(_retBx7, (_retBx7 & 1u) != 0u);
            // Computed branch: bx r3
            switch (_retBx7 & unchecked((uint)~1))
            {
                default:
                    if ((_retBx7 & unchecked((uint)~1)) != ret)
                    {
                        if ((_retBx7 & unchecked((uint)~1)) >= 0x020171ae && (_retBx7 & unchecked((uint)~1)) < 0x020171b4)
                            throw Recomp.JumpError("FUN_020171AC", 0x020171ae, _retBx7);
                        var _tbRt7 = ctx.R14;
                        Recomp.IndirectJump(ctx, _retBx7);
                        Recomp.TailJump(ctx, _tbRt7, ret);
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 0xFF);
                    return;
            }
        }
        /// <summary>
        /// Same wrapper shape as FUN_020171A4, but the single call goes to FUN_02013FC0; R3 and LR
        /// are pushed before it and popped afterwards, and the popped LR is the branch target.
        /// </summary>
        public static void FUN_020171B4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020171b4u);
            var ret = ctx.R14 & 0xfffffffeu;
            // A pending resume at 0x020171ba skips the push and the call and goes straight to the
            // pop, which relies on the two pushed words still being on the stack.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x020171ba))
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020171a0, 3, true);
                Recomp.NoteBlock(ctx, 0x020171b4);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020171b4);
                {
                    var spBase = ctx.R13;
                    var spEnd = spBase - 8u;
                    Memory.Write32(spEnd + 0u, ctx.R3);
                    Memory.Write32(spEnd + 4u, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(spEnd, 2, true);
                    ctx.R13 = spBase - 8;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02013fc0, true);
                ctx.R14 = 0x020171bb;
                Recomp.PushActiveCall(0x020171ba);
                Funcs.FUN_02013FC0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020171ba)) return;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020171a0, 1, true);
            uint v;
            {
                var addr = ctx.R13;
                ctx.R3 = Memory.Read32(addr + 0u);
                v = Memory.Read32(addr + 4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, false);
                ctx.R13 = addr + 8;
            }
            var _retBx8 = v;
            Scheduler.Cycles += CPUTiming.JumpCycles(_retBx8, (_retBx8 & 1u) != 0u);
            switch (_retBx8 & unchecked((uint)~1))
            {
                default:
                    if ((_retBx8 & unchecked((uint)~1)) != ret)
                    {
                        if ((_retBx8 & unchecked((uint)~1)) >= 0x020171b6 && (_retBx8 & unchecked((uint)~1)) < 0x020171bc)
                            throw Recomp.JumpError("FUN_020171B4", 0x020171ba, _retBx8);
                        var _tbRt8 = ctx.R14;
                        Recomp.IndirectJump(ctx, _retBx8);
                        Recomp.TailJump(ctx, _tbRt8, ret);
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_retBx8 & 1u) << 5), 0xFF);
                    return;
            }
        }
        /// <summary>
        /// Same literal-branch shape as FUN_02017194, taking its target from the literal at
        /// 0x020171c0 and its Thumb bit from ctx.R14.
        /// </summary>
        public static void FUN_020171BC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020171bcu);
            var ret = ctx.R14 & 0xfffffffeu;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020171a0, 2, true);
            Recomp.NoteBlock(ctx, 0x020171bc);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020171bc);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020171c0);
            ctx.R3 = 33637045u;
            var _retBx9 = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(_retBx9, (_retBx9 & 1u) != 0u);
            // Computed branch: bx r3
            switch (_retBx9 & unchecked((uint)~1))
            {
                default:
                    if ((_retBx9 & unchecked((uint)~1)) != ret)
                    {
                        if ((_retBx9 & unchecked((uint)~1)) >= 0x020171be && (_retBx9 & unchecked((uint)~1)) < 0x020171c4)
                            throw Recomp.JumpError("FUN_020171BC", 0x020171be, _retBx9);
                        var _tbRta = ctx.R14;
                        Recomp.IndirectJump(ctx, _retBx9);
                        Recomp.TailJump(ctx, _tbRta, ret);
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 0xFF);
                    return;
            }
        }
        /// <summary>
        /// Same literal-branch shape again, with the literal at 0x020171c8 and a range check
        /// covering 0x020171c6 up to 0x020171cc.
        /// </summary>
        public static void FUN_020171C4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020171c4u);
            var ret = ctx.R14 & 0xfffffffeu;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020171c0, 2, true);
            Recomp.NoteBlock(ctx, 0x020171c4);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020171c4);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020171c8);
            ctx.R3 = 33638233u;
            var _retBxb = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(_retBxb, (_retBxb & 1u) != 0u);
            // Computed branch: bx r3
            switch (_retBxb & unchecked((uint)~1))
            {
                default:
                    if ((_retBxb & unchecked((uint)~1)) != ret)
                    {
                        if ((_retBxb & unchecked((uint)~1)) >= 0x020171c6 && (_retBxb & unchecked((uint)~1)) < 0x020171cc)
                            throw Recomp.JumpError("FUN_020171C4", 0x020171c6, _retBxb);
                        var _tbRtb = ctx.R14;
                        Recomp.IndirectJump(ctx, _retBxb);
                        Recomp.TailJump(ctx, _tbRtb, ret);
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 0xFF);
                    return;
            }
        }
        /// <summary>
        /// Same wrapper shape as FUN_020171A4 around a call to FUN_0201489C: push R3 and LR, call,
        /// pop both, and branch to the popped return address with its bit 0 as the Thumb bit.
        /// </summary>
        public static void FUN_020171CC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020171ccu);
            var ret = ctx.R14 & 0xfffffffeu;
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x020171d2))
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020171c0, 3, true);
                Recomp.NoteBlock(ctx, 0x020171cc);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020171cc);
                {
                    var spBase = ctx.R13;
                    var spEnd = spBase - 8u;
                    Memory.Write32(spEnd + 0u, ctx.R3);
                    Memory.Write32(spEnd + 4u, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(spEnd, 2, true);
                    ctx.R13 = spBase - 8;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201489c, true);
                ctx.R14 = 0x020171d3;
                Recomp.PushActiveCall(0x020171d2);
                Funcs.FUN_0201489C(ctx);
                Recomp.PopActiveCall();
                // While unwinding, the method returns at once unless 0x020171d2 is the resume
                // target, so the pushed words stay on the stack for a later resume.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020171d2)) return;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020171c0, 1, true);
            uint v;
            {
                var addr = ctx.R13;
                ctx.R3 = Memory.Read32(addr + 0u);
                v = Memory.Read32(addr + 4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, false);
                ctx.R13 = addr + 8;
            }
            // The popped LR is the branch target; a value whose cleared address equals the entry
            // return address counts as a plain return.
            var _retBxc = v;
            Scheduler.Cycles += CPUTiming.JumpCycles(_retBxc, (_retBxc & 1u) != 0u);
            switch (_retBxc & unchecked((uint)~1))
            {
                default:
                    if ((_retBxc & unchecked((uint)~1)) != ret)
                    {
                        if ((_retBxc & unchecked((uint)~1)) >= 0x020171ce && (_retBxc & unchecked((uint)~1)) < 0x020171d4)
                            throw Recomp.JumpError("FUN_020171CC", 0x020171d2, _retBxc);
                        var _tbRtc = ctx.R14;
                        Recomp.IndirectJump(ctx, _retBxc);
                        Recomp.TailJump(ctx, _tbRtc, ret);
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_retBxc & 1u) << 5), 0xFF);
                    return;
            }
        }
    }
}
