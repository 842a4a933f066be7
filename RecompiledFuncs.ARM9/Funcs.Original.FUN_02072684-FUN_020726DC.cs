/*
 * Runs three Thumb routines of the ARM9 program against the emulated registers in RecompContext,
 * adding fetch and jump cycles to Scheduler.Cycles as they go. FUN_02072684 treats R0 as a base
 * object and makes a call through a pointer table at three fixed offsets (0x600, 0x650 and 0x6A0);
 * whenever that call returns nonzero, it hands the same sub-object to FUN_020726CC. FUN_020726CC
 * reads the word at offset 0x24 and passes it to FUN_0202F3DC only when it is nonzero.
 * FUN_020726DC gets a value from FUN_0207175C, may replace it with FUN_020BFEDC's result, feeds it
 * to three more routines and returns it in R0. Each routine saves registers on the emulated stack
 * on entry, restores them on exit, and can re-enter at the label after a call when a resume is
 * pending.
 */
using NTRModern;
using LibRecomp;
using System.Runtime.CompilerServices;
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Loads = LibRecomp.ARM9.Loads;
using Recomp = LibRecomp.ARM9.Recomp;
using Memory = NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Three times, R4 plus an offset is treated as an object whose first word points to a
        /// table. The entry at +0x18 is called, and a nonzero R0 from it leads to FUN_020726CC on
        /// the same object. The base stays in R4 across all calls, and the epilogue restores the
        /// caller's R4.
        /// </summary>
        public static void FUN_02072684(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02072684u);
            uint returnAddress;
            uint sp;
            uint addr;
            uint target;
            uint lhs;
            uint rhs;
            uint result;
            // Bit 0 of the link register carries the Thumb state, so it is cleared here before the
            // epilogue compares the popped return address against this value.
            returnAddress = ctx.R14 & 0xfffffffe;
            // When a resume is pending, each label that follows a call is tried in turn, and the
            // first one taken skips the prologue. The pops at the end then use the frame already
            // on the emulated stack.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x02072694u)) goto L_02072694;
                if (Recomp.TakePendingResume(0x0207269eu)) goto L_0207269e;
                if (Recomp.TakePendingResume(0x020726aau)) goto L_020726aa;
                if (Recomp.TakePendingResume(0x020726b4u)) goto L_020726b4;
                if (Recomp.TakePendingResume(0x020726c0u)) goto L_020726c0;
                if (Recomp.TakePendingResume(0x020726cau)) goto L_020726ca;
            }
            // Cycles are charged before the event check, so an event that falls due within this
            // block's fetch is handled at entry.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02072680u, 8, true);
            Recomp.NoteBlock(ctx, 0x02072684u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02072684u);
            sp = ctx.R13;
            // The push stores R3, R4, R5 and LR at ascending addresses below SP, and SP drops by
            // 16 only after all four writes. The epilogue reads the same four slots back in the
            // same order.
            addr = sp - 0x10;
            Memory.Write32(addr + 0x0, ctx.R3);
            Memory.Write32(addr + 0x4, ctx.R4);
            Memory.Write32(addr + 0x8, ctx.R5);
            Memory.Write32(addr + 0xc, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 4, true);
            ctx.R13 = sp - 0x10;
            ctx.R5 = 6;
            ctx.R4 = ctx.R0;
            // 6 shifted left by 8 gives 0x600, the first sub-object offset. R5 keeps it so the
            // later FUN_020726CC call can rebuild the same address.
            ctx.R5 = ctx.R5 << 8;
            lhs = ctx.R4;
            rhs = ctx.R5;
            result = lhs + rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            // Carry is the unsigned overflow of the add. For example, 0xFFFFFF00 + 0x600 wraps to
            // 0x500, which is below lhs, so C is set. V is set only when both operands share a
            // sign and the result's sign differs.
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R0 = result;
            // Two loads follow the object's first word to a table and take the entry at +0x18. The
            // called routine receives the sub-object in R0, and its R0 result decides the branch
            // below.
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + 0x18);
            target = ctx.R1;
            // The return address 0x02072694 is stored with bit 0 set so the callee returns in
            // Thumb state. The unwinding check after the call uses the even address.
            ctx.R14 = 0x02072695u;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
            ctx.R14 = 0x02072695u;
            // LookupFunc maps the runtime target address to a recompiled routine, because the
            // callee is known only from memory.
            Recomp.LookupFunc(target).Invoke(ctx);
            // If the call started an unwind, this routine returns at once unless TryResumeAt
            // accepts this call's return address; if it does, execution carries on at the next
            // label.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02072694u)) return;
        L_02072694:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02072680u, 2, true);
            lhs = ctx.R0;
            ctx.Z = lhs == 0;
            // A zero result skips the FUN_020726CC call for this sub-object.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207269eu, true);
                goto L_0207269e;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02072680u, 3, true);
            lhs = ctx.R4;
            rhs = ctx.R5;
            result = lhs + rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R0 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020726ccu, true);
            ctx.R14 = 0x0207269fu;
            // PushActiveCall records the return address for the length of the direct call and
            // PopActiveCall removes it, so the two stay paired around the call.
            Recomp.PushActiveCall(0x0207269eu);
            Funcs.FUN_020726CC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207269eu)) return;
        L_0207269e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02072680u, 1, true) + CPUTiming.FetchCycles(0x020726a0u, 5, true);
            ctx.R5 = 0x65;
            // 0x65 shifted left by 4 gives 0x650, the second sub-object offset. R4 is unchanged,
            // so the sum is again relative to the caller's R0.
            ctx.R5 = ctx.R5 << 4;
            lhs = ctx.R4;
            rhs = ctx.R5;
            result = lhs + rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R0 = result;
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + 0x18);
            target = ctx.R1;
            ctx.R14 = 0x020726abu;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
            ctx.R14 = 0x020726abu;
            Recomp.LookupFunc(target).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020726aau)) return;
        L_020726aa:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020726a0u, 2, true);
            lhs = ctx.R0;
            ctx.Z = lhs == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020726b4u, true);
                goto L_020726b4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020726a0u, 3, true);
            lhs = ctx.R4;
            rhs = ctx.R5;
            result = lhs + rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R0 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020726ccu, true);
            ctx.R14 = 0x020726b5u;
            Recomp.PushActiveCall(0x020726b4u);
            Funcs.FUN_020726CC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020726b4u)) return;
        L_020726b4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020726a0u, 6, true);
            ctx.R5 = 0x6a;
            // 0x6A shifted left by 4 gives 0x6A0, the third and last sub-object offset.
            ctx.R5 = ctx.R5 << 4;
            lhs = ctx.R4;
            rhs = ctx.R5;
            result = lhs + rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R0 = result;
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + 0x18);
            target = ctx.R1;
            ctx.R14 = 0x020726c1u;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
            ctx.R14 = 0x020726c1u;
            Recomp.LookupFunc(target).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020726c0u)) return;
        L_020726c0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020726c0u, 2, true);
            lhs = ctx.R0;
            rhs = 0;
            result = lhs - rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            // A compare with zero sets C for every value, since any unsigned value is at least 0.
            // Only Z decides the branch.
            ctx.C = lhs >= rhs;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020726cau, true);
                goto L_020726ca;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020726c0u, 3, true);
            lhs = ctx.R4;
            rhs = ctx.R5;
            result = lhs + rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R0 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020726ccu, true);
            ctx.R14 = 0x020726cbu;
            Recomp.PushActiveCall(0x020726cau);
            Funcs.FUN_020726CC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020726cau)) return;
        L_020726ca:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020726c0u, 1, true);
            sp = ctx.R13;
            addr = sp;
            // The pop restores R3, R4 and R5 and loads the saved LR as the branch target rather
            // than into a register.
            ctx.R3 = Memory.Read32(addr + 0x0);
            ctx.R4 = Memory.Read32(addr + 0x4);
            ctx.R5 = Memory.Read32(addr + 0x8);
            target = Memory.Read32(addr + 0xc);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 4, false);
            ctx.R13 = sp + 0x10;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
            // A popped address other than the one the caller supplied is matched against this
            // routine's own labels first.
            if ((target & 0xfffffffe) != returnAddress) {
                addr = target & 0xfffffffe;
                if (addr == 0x02072694u) goto L_02072694;
                if (addr == 0x0207269eu) goto L_0207269e;
                if (addr == 0x020726aau) goto L_020726aa;
                if (addr == 0x020726b4u) goto L_020726b4;
                if (addr == 0x020726c0u) goto L_020726c0;
                if (addr == 0x020726cau) goto L_020726ca;
                // Unsigned subtraction makes this a single range test. Addresses 0x02072686
                // through 0x020726CB lie inside the routine but match no label, so they raise
                // JumpError. Anything below that range wraps to a large value and passes.
                if (addr - 0x02072686u < 0x46u) throw Recomp.JumpError("FUN_02072684", 0x020726cau, target);
                lhs = ctx.R14;
                // Any other address is treated as a jump out of the routine. IndirectJump runs the
                // code there, and TailJump gets the LR value at that point together with the
                // original return address.
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, lhs, returnAddress);
            }
            // CPSR bit 5 is the Thumb flag. It is set from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & 0xffffffdfu) | (target & 1) << 5, 0xFF);
            return;
        }

        /// <summary>
        /// Passes the word at offset 0x24 of the object in R0 to FUN_0202F3DC when that word is
        /// nonzero, saving R3 and LR around the call.
        /// </summary>
        public static void FUN_020726CC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020726ccu);
            uint returnAddress;
            uint sp;
            uint addr;
            uint target;
            uint lhs;
            uint rhs;
            uint result;
            returnAddress = ctx.R14 & 0xfffffffe;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x020726d8u)) goto L_020726d8;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020726c0u, 4, true);
            Recomp.NoteBlock(ctx, 0x020726ccu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020726ccu);
            sp = ctx.R13;
            addr = sp - 0x8;
            Memory.Write32(addr + 0x0, ctx.R3);
            Memory.Write32(addr + 0x4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, true);
            ctx.R13 = sp - 0x8;
            // R0 is overwritten by the loaded word, so FUN_0202F3DC receives the field value
            // itself, not the object pointer.
            ctx.R0 = Loads.Word(ctx.R0 + 0x24);
            lhs = ctx.R0;
            rhs = 0;
            result = lhs - rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = lhs >= rhs;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020726d8u, true);
                goto L_020726d8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020726c0u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202f3dcu, true);
            ctx.R14 = 0x020726d9u;
            Recomp.PushActiveCall(0x020726d8u);
            Funcs.FUN_0202F3DC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020726d8u)) return;
        L_020726d8:
            do {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020726c0u, 1, true);
                sp = ctx.R13;
                addr = sp;
                ctx.R3 = Memory.Read32(addr + 0x0);
                target = Memory.Read32(addr + 0x4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, false);
                ctx.R13 = sp + 0x8;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                if ((target & 0xfffffffe) == returnAddress) break;
                addr = target & 0xfffffffe;
                if (addr == 0x020726d8u) continue;
                // Addresses 0x020726CE through 0x020726D9 lie inside the routine. 0x020726D8 was
                // already handled by the continue, so the rest raise JumpError.
                if (addr - 0x020726ceu < 0xcu) throw Recomp.JumpError("FUN_020726CC", 0x020726d8u, target);
                lhs = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, lhs, returnAddress);
                break;
            } while( true );
            // The Thumb flag follows bit 0 of the popped address, so an even return address
            // switches the emulated CPU to ARM state.
            ctx.WriteCPSR((ctx.CPSR & 0xffffffdfu) | (target & 1) << 5, 0xFF);
            return;
        }

        /// <summary>
        /// Gets a value from FUN_0207175C(0, 0) and, if it is nonzero, replaces it with
        /// FUN_020BFEDC's result. It then passes that value with the caller's R0 to R3 through
        /// FUN_020C0198, FUN_02071728 and FUN_020717CC, and returns it in R0.
        /// </summary>
        public static void FUN_020726DC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020726dcu);
            uint returnAddress;
            uint sp;
            uint addr;
            uint target;
            uint lhs;
            uint rhs;
            uint result;
            returnAddress = ctx.R14 & 0xfffffffe;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x020726eeu)) goto L_020726ee;
                if (Recomp.TakePendingResume(0x020726f8u)) goto L_020726f8;
                if (Recomp.TakePendingResume(0x020726fau)) goto L_020726fa;
                if (Recomp.TakePendingResume(0x0207270cu)) goto L_0207270c;
                if (Recomp.TakePendingResume(0x02072718u)) goto L_02072718;
                if (Recomp.TakePendingResume(0x02072724u)) goto L_02072724;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020726c0u, 2, true) + CPUTiming.FetchCycles(0x020726e0u, 7, true);
            Recomp.NoteBlock(ctx, 0x020726dcu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020726dcu);
            sp = ctx.R13;
            // Eight words are pushed: R1 to R7 and LR, 0x20 bytes in all. The slots at SP+0, SP+4
            // and SP+8 hold the caller's R1, R2 and R3 and are reused later.
            addr = sp - 0x20;
            Memory.Write32(addr + 0x0, ctx.R1);
            Memory.Write32(addr + 0x4, ctx.R2);
            Memory.Write32(addr + 0x8, ctx.R3);
            Memory.Write32(addr + 0xc, ctx.R4);
            Memory.Write32(addr + 0x10, ctx.R5);
            Memory.Write32(addr + 0x14, ctx.R6);
            Memory.Write32(addr + 0x18, ctx.R7);
            Memory.Write32(addr + 0x1c, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 8, true);
            ctx.R13 = sp - 0x20;
            // The caller's R0 moves to R5, R1 to R6 and R2 to R7 so they survive the calls below.
            // R0 and R1 become the zero arguments of FUN_0207175C.
            ctx.R5 = ctx.R0;
            ctx.R6 = ctx.R1;
            ctx.R0 = 0;
            ctx.R1 = 0;
            lhs = ctx.R2;
            rhs = 0;
            result = lhs + rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R7 = result;
            // The caller's R3 is written to its own saved slot at SP+8, from which it is reloaded
            // as an argument before FUN_020C0198.
            Memory.Write32(ctx.R13 + 0x8, ctx.R3);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0207175cu, true);
            ctx.R14 = 0x020726efu;
            Recomp.PushActiveCall(0x020726eeu);
            Funcs.FUN_0207175C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020726eeu)) return;
        L_020726ee:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020726e0u, 2, true);
            lhs = ctx.R0;
            rhs = 0;
            result = lhs + rhs;
            ctx.Z = result == 0;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R4 = result;
            // A zero result leaves R4 at zero and skips FUN_020BFEDC. Otherwise R4 becomes what
            // FUN_020BFEDC returns for R0 and 1.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020726fau, true);
                goto L_020726fa;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020726e0u, 3, true);
            lhs = 1;
            ctx.N = (int)lhs < 0;
            ctx.Z = lhs == 0;
            ctx.R1 = lhs;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020bfedcu, true);
            ctx.R14 = 0x020726f9u;
            Recomp.PushActiveCall(0x020726f8u);
            Funcs.FUN_020BFEDC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020726f8u)) return;
        L_020726f8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020726e0u, 1, true);
            ctx.R4 = ctx.R0;
        L_020726fa:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020726e0u, 3, true) + CPUTiming.FetchCycles(0x02072700u, 6, true);
            ctx.R0 = 0;
            // Zeroing SP+0 and SP+4 puts two zero words at the top of the stack for FUN_020C0198.
            // These are also the saved R1 and R2 slots, so the epilogue hands R1 and R2 back to
            // the caller as zero, not as their entry values.
            Memory.Write32(ctx.R13 + 0x0, ctx.R0);
            Memory.Write32(ctx.R13 + 0x4, ctx.R0);
            // R3 comes back from SP+8, so FUN_020C0198 gets R4 and the caller's original R1, R2
            // and R3.
            ctx.R3 = Loads.Word(ctx.R13 + 0x8);
            ctx.R0 = ctx.R4;
            ctx.R1 = ctx.R6;
            lhs = ctx.R7;
            rhs = 0;
            result = lhs + rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R2 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020c0198u, true);
            ctx.R14 = 0x0207270du;
            Recomp.PushActiveCall(0x0207270cu);
            Funcs.FUN_020C0198(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207270cu)) return;
        L_0207270c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02072700u, 6, true);
            ctx.R1 = ctx.R5;
            // FUN_02071728 receives R4, the address 0x10 bytes into the caller's R0 object, and
            // the word at offset 0xC of that object.
            ctx.R2 = Loads.Word(ctx.R5 + 0xc);
            ctx.R0 = ctx.R4;
            lhs = ctx.R1;
            rhs = 0x10;
            result = lhs + rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R1 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02071728u, true);
            ctx.R14 = 0x02072719u;
            Recomp.PushActiveCall(0x02072718u);
            Funcs.FUN_02071728(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02072718u)) return;
        L_02072718:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02072700u, 4, true) + CPUTiming.FetchCycles(0x02072720u, 2, true);
            ctx.R0 = ctx.R5;
            ctx.R1 = ctx.R4;
            lhs = ctx.R6;
            rhs = 0;
            result = lhs + rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R2 = result;
            // The value in R4 is written to offset 0x28 of the object R4 points at, before
            // FUN_020717CC is called with the caller's R0, R4 and the caller's R1.
            Memory.Write32(ctx.R4 + 0x28, ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020717ccu, true);
            ctx.R14 = 0x02072725u;
            Recomp.PushActiveCall(0x02072724u);
            Funcs.FUN_020717CC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02072724u)) return;
        L_02072724:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02072720u, 2, true);
            lhs = ctx.R4;
            rhs = 0;
            result = lhs + rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            // R4, kept across every call above, becomes the return value before the pop restores
            // the caller's R4.
            ctx.R0 = result;
            sp = ctx.R13;
            addr = sp;
            ctx.R1 = Memory.Read32(addr + 0x0);
            ctx.R2 = Memory.Read32(addr + 0x4);
            ctx.R3 = Memory.Read32(addr + 0x8);
            ctx.R4 = Memory.Read32(addr + 0xc);
            ctx.R5 = Memory.Read32(addr + 0x10);
            ctx.R6 = Memory.Read32(addr + 0x14);
            ctx.R7 = Memory.Read32(addr + 0x18);
            target = Memory.Read32(addr + 0x1c);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 8, false);
            ctx.R13 = sp + 0x20;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
            // Only 0x020726FA, the join point after the optional FUN_020BFEDC call, is an accepted
            // internal target on return. Other addresses from 0x020726DE through 0x02072727 raise
            // JumpError.
            if ((target & 0xfffffffe) != returnAddress) {
                addr = target & 0xfffffffe;
                if (addr == 0x020726fau) goto L_020726fa;
                if (addr - 0x020726deu < 0x4au) throw Recomp.JumpError("FUN_020726DC", 0x02072726u, target);
                lhs = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, lhs, returnAddress);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xffffffdfu) | (target & 1) << 5, 0xFF);
            return;
        }
    }
}
