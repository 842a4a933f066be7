// FUN_0204F974 (arm9:0204f974)
namespace RecompiledFuncs.ARM9;

using LibRecomp.ARM9;
using NTRModern.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Runs a guest Thumb routine against ctx. It opens by calling FUN_0205C7B4 with 1 and
        /// FUN_0205C264 twice with 1, and closes with the same three calls using 0. In between it
        /// clears the halfword at 0x020fcdec+2 and, on most paths, sets it back to 1. The table of
        /// four signed bytes at 0x0219f804 selects records of 598 bytes at 0x021a1b8c, each scanned
        /// as nine 20-byte slots. From those slots the routine derives an amount of 50 or 200 per
        /// qualifying slot, which it passes to several callees. R0 is 0 on return.
        /// </summary>
        public static void FUN_0204F974(LibRecomp.RecompContext ctx)
        {
            Recomp.NoteEntry(0x0204f974u);
            // The caller's link register with its Thumb bit cleared. The epilogue compares the
            // popped return address against this value to choose between a plain return and a jump
            // elsewhere, so it must be captured before any call overwrites R14.
            uint returnTarget = ctx.R14 & ~1u;
            uint lhs, rhs, res;
            // A pending resume re-enters the routine at one of the labelled points instead of at
            // the top. The addresses are tried in order, and the first one TakePendingResume
            // accepts wins. The prologue is skipped, so R13 must already point at this routine's
            // 28-byte locals sitting below its five saved words, because the epilogue pops from
            // exactly there.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0204f97cu)) goto loc_0204f97c;
                if (Recomp.TakePendingResume(0x0204f984u)) goto loc_0204f984;
                if (Recomp.TakePendingResume(0x0204f98au)) goto loc_0204f98a;
                if (Recomp.TakePendingResume(0x0204f990u)) goto loc_0204f990;
                if (Recomp.TakePendingResume(0x0204f99cu)) goto loc_0204f99c;
                if (Recomp.TakePendingResume(0x0204f9aeu)) goto loc_0204f9ae;
                if (Recomp.TakePendingResume(0x0204f9b8u)) goto loc_0204f9b8;
                if (Recomp.TakePendingResume(0x0204f9bcu)) goto loc_0204f9bc;
                if (Recomp.TakePendingResume(0x0204f9c2u)) goto loc_0204f9c2;
                if (Recomp.TakePendingResume(0x0204f9c6u)) goto loc_0204f9c6;
                if (Recomp.TakePendingResume(0x0204f9ccu)) goto loc_0204f9cc;
                if (Recomp.TakePendingResume(0x0204f9d2u)) goto loc_0204f9d2;
                if (Recomp.TakePendingResume(0x0204f9e0u)) goto loc_0204f9e0;
                if (Recomp.TakePendingResume(0x0204f9eeu)) goto loc_0204f9ee;
                if (Recomp.TakePendingResume(0x0204f9f4u)) goto loc_0204f9f4;
                if (Recomp.TakePendingResume(0x0204fa08u)) goto loc_0204fa08;
                if (Recomp.TakePendingResume(0x0204fa10u)) goto loc_0204fa10;
                if (Recomp.TakePendingResume(0x0204fa28u)) goto loc_0204fa28;
                if (Recomp.TakePendingResume(0x0204fa36u)) goto loc_0204fa36;
                if (Recomp.TakePendingResume(0x0204fa3cu)) goto loc_0204fa3c;
                if (Recomp.TakePendingResume(0x0204fa52u)) goto loc_0204fa52;
                if (Recomp.TakePendingResume(0x0204fa56u)) goto loc_0204fa56;
                if (Recomp.TakePendingResume(0x0204fa62u)) goto loc_0204fa62;
                if (Recomp.TakePendingResume(0x0204fa64u)) goto loc_0204fa64;
                if (Recomp.TakePendingResume(0x0204fa6eu)) goto loc_0204fa6e;
                if (Recomp.TakePendingResume(0x0204fa74u)) goto loc_0204fa74;
                if (Recomp.TakePendingResume(0x0204fa7cu)) goto loc_0204fa7c;
                if (Recomp.TakePendingResume(0x0204fa84u)) goto loc_0204fa84;
                if (Recomp.TakePendingResume(0x0204fa8au)) goto loc_0204fa8a;
                if (Recomp.TakePendingResume(0x0204fa8eu)) goto loc_0204fa8e;
                if (Recomp.TakePendingResume(0x0204fa98u)) goto loc_0204fa98;
                if (Recomp.TakePendingResume(0x0204fa9cu)) goto loc_0204fa9c;
                if (Recomp.TakePendingResume(0x0204faa8u)) goto loc_0204faa8;
                if (Recomp.TakePendingResume(0x0204faaeu)) goto loc_0204faae;
                if (Recomp.TakePendingResume(0x0204fab8u)) goto loc_0204fab8;
                if (Recomp.TakePendingResume(0x0204fabeu)) goto loc_0204fabe;
                if (Recomp.TakePendingResume(0x0204fac0u)) goto loc_0204fac0;
                if (Recomp.TakePendingResume(0x0204fac6u)) goto loc_0204fac6;
                if (Recomp.TakePendingResume(0x0204faccu)) goto loc_0204facc;
                if (Recomp.TakePendingResume(0x0204fadeu)) goto loc_0204fade;
                if (Recomp.TakePendingResume(0x0204faf8u)) goto loc_0204faf8;
                if (Recomp.TakePendingResume(0x0204fafeu)) goto loc_0204fafe;
                if (Recomp.TakePendingResume(0x0204fb04u)) goto loc_0204fb04;
                if (Recomp.TakePendingResume(0x0204fb14u)) goto loc_0204fb14;
                if (Recomp.TakePendingResume(0x0204fb1au)) goto loc_0204fb1a;
                if (Recomp.TakePendingResume(0x0204fb2eu)) goto loc_0204fb2e;
                if (Recomp.TakePendingResume(0x0204fb3au)) goto loc_0204fb3a;
                if (Recomp.TakePendingResume(0x0204fb40u)) goto loc_0204fb40;
                if (Recomp.TakePendingResume(0x0204fb42u)) goto loc_0204fb42;
                if (Recomp.TakePendingResume(0x0204fb44u)) goto loc_0204fb44;
                if (Recomp.TakePendingResume(0x0204fb4cu)) goto loc_0204fb4c;
                if (Recomp.TakePendingResume(0x0204fb54u)) goto loc_0204fb54;
                if (Recomp.TakePendingResume(0x0204fb58u)) goto loc_0204fb58;
                if (Recomp.TakePendingResume(0x0204fb62u)) goto loc_0204fb62;
                if (Recomp.TakePendingResume(0x0204fb66u)) goto loc_0204fb66;
                if (Recomp.TakePendingResume(0x0204fb6au)) goto loc_0204fb6a;
                if (Recomp.TakePendingResume(0x0204fb6eu)) goto loc_0204fb6e;
                if (Recomp.TakePendingResume(0x0204fb72u)) goto loc_0204fb72;
                if (Recomp.TakePendingResume(0x0204fb74u)) goto loc_0204fb74;
                if (Recomp.TakePendingResume(0x0204fb7au)) goto loc_0204fb7a;
                if (Recomp.TakePendingResume(0x0204fb80u)) goto loc_0204fb80;
                if (Recomp.TakePendingResume(0x0204fb86u)) goto loc_0204fb86;
                if (Recomp.TakePendingResume(0x0204fb94u)) goto loc_0204fb94;
                if (Recomp.TakePendingResume(0x0204fba2u)) goto loc_0204fba2;
                if (Recomp.TakePendingResume(0x0204fbb6u)) goto loc_0204fbb6;
                if (Recomp.TakePendingResume(0x0204fbbcu)) goto loc_0204fbbc;
                if (Recomp.TakePendingResume(0x0204fbc8u)) goto loc_0204fbc8;
                if (Recomp.TakePendingResume(0x0204fbceu)) goto loc_0204fbce;
                if (Recomp.TakePendingResume(0x0204fbd4u)) goto loc_0204fbd4;
                if (Recomp.TakePendingResume(0x0204fbdeu)) goto loc_0204fbde;
                if (Recomp.TakePendingResume(0x0204fbe8u)) goto loc_0204fbe8;
                if (Recomp.TakePendingResume(0x0204fbeeu)) goto loc_0204fbee;
                if (Recomp.TakePendingResume(0x0204fbf8u)) goto loc_0204fbf8;
                if (Recomp.TakePendingResume(0x0204fbfcu)) goto loc_0204fbfc;
                if (Recomp.TakePendingResume(0x0204fc00u)) goto loc_0204fc00;
                if (Recomp.TakePendingResume(0x0204fc02u)) goto loc_0204fc02;
                if (Recomp.TakePendingResume(0x0204fc08u)) goto loc_0204fc08;
                if (Recomp.TakePendingResume(0x0204fc0au)) goto loc_0204fc0a;
                if (Recomp.TakePendingResume(0x0204fc10u)) goto loc_0204fc10;
                if (Recomp.TakePendingResume(0x0204fc14u)) goto loc_0204fc14;
                if (Recomp.TakePendingResume(0x0204fc1au)) goto loc_0204fc1a;
                if (Recomp.TakePendingResume(0x0204fc20u)) goto loc_0204fc20;
                if (Recomp.TakePendingResume(0x0204fc26u)) goto loc_0204fc26;
            }
            // Fetch costs are grouped by the 32-byte-aligned block that holds the instructions.
            // For example, 0x0204f974 lies in the block at 0x0204f960, so entry charges a count of
            // 4 against that block. Later steps name 0x0204f980, 0x0204f9a0 and so on as their
            // code moves into each new block.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204f960u, 4, true);
            // Block checkpoint: once the accumulated cycles reach Scheduler.NextEvent, pending
            // events are handled before guest state is touched. The same check recurs at every
            // loop head below, so the scans over records still give the scheduler a turn between
            // passes.
            Recomp.NoteBlock(ctx, 0x0204f974u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0204f974u);
            // Pushes R4–R7 and LR as five words stored upward from sp-20, with R4 lowest and LR at
            // frame+16. This is exactly the layout the epilogue pops. R4–R7 are saved because this
            // routine keeps values in them across its many calls.
            var sp = ctx.R13;
            var frame = sp - 20u;
            Memory.Write32(frame, ctx.R4);
            Memory.Write32(frame + 4u, ctx.R5);
            Memory.Write32(frame + 8u, ctx.R6);
            Memory.Write32(frame + 12u, ctx.R7);
            Memory.Write32(frame + 16u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 5, true);
            ctx.R13 = sp - 20u;

            // Reserves 28 bytes of locals. The words at sp, sp+4 and sp+8 are filled before each
            // FUN_02045898 call. The 16 bytes from sp+12 serve as a buffer handed to FUN_0203C8C0
            // and FUN_020750A0. The epilogue releases exactly these 28 bytes before popping.
            ctx.R13 = ctx.R13 - 28u;
            // Every call uses this pattern: charge the jump, then set R14 to the next address with
            // bit 0 set for Thumb state (0x0204f97d for the label 0x0204f97c). Next, push the call
            // site onto the active-call stack, run the callee and pop it. If the callee left the
            // runtime unwinding and TryResumeAt rejects this site, the routine returns at once and
            // skips the rest.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a532cu, true);
            ctx.R14 = 0x0204f97du;
            Recomp.PushActiveCall(0x0204f97cu);
            Funcs.FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204f97cu))
                return;
            loc_0204f97c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204f960u, 2, true) + CPUTiming.FetchCycles(0x0204f980u, 2, true);
            // R0 = 1 is the argument for FUN_0205C7B4, and clearing N and Z matches a flag-setting
            // move of a nonzero value. R7 = 1 is kept across the following calls; on the
            // FUN_0203C2C8 failure paths it is the value stored into the flag halfword.
            ctx.R0 = 1u;
            ctx.N = false;
            ctx.Z = false;
            ctx.R7 = 1u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205c7b4u, true);
            ctx.R14 = 0x0204f985u;
            Recomp.PushActiveCall(0x0204f984u);
            Funcs.FUN_0205C7B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204f984u))
                return;
            loc_0204f984:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204f980u, 3, true);
            ctx.N = false;
            ctx.Z = false;
            // The same argument, 1, goes to FUN_0205C264 twice in a row. The epilogue repeats this
            // pair with 0.
            ctx.R0 = 1u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205c264u, true);
            ctx.R14 = 0x0204f98bu;
            Recomp.PushActiveCall(0x0204f98au);
            Funcs.FUN_0205C264(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204f98au))
                return;
            loc_0204f98a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204f980u, 3, true);
            ctx.N = false;
            ctx.Z = false;
            ctx.R0 = 1u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205c264u, true);
            ctx.R14 = 0x0204f991u;
            Recomp.PushActiveCall(0x0204f990u);
            Funcs.FUN_0205C264(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204f990u))
                return;
            loc_0204f990:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204f980u, 6, true);
            // R6 is pointed at 0x020fcdec and the halfword at offset 2 is cleared. Most exit paths
            // set it back to 1, but the paths that end in FUN_0204F2DC or FUN_0204F724 leave it at
            // 0. R4 = 0 is both the stored value and the zero used for the stack arguments that
            // follow.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204fc2cu);
            ctx.R6 = 0x020fcdecu;
            ctx.N = false;
            ctx.Z = true;
            ctx.R4 = 0u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204fc30u);
            // This wide literal is read from a word just past the routine's code, which is why a
            // word-read cost is charged. It is FUN_0203C160's only argument, and the literals
            // loaded later are passed on the same way.
            ctx.R0 = 2174823455u;
            Memory.Write16(ctx.R6 + 2u, (ushort)ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203c160u, true);
            ctx.R14 = 0x0204f99du;
            Recomp.PushActiveCall(0x0204f99cu);
            Funcs.FUN_0203C160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204f99cu))
                return;
            loc_0204f99c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204f980u, 2, true) + CPUTiming.FetchCycles(0x0204f9a0u, 7, true);
            // Three zero words at sp, sp+4 and sp+8 are stack arguments for FUN_02045898, beyond
            // its register arguments. Those register arguments are three literal words in R0–R2
            // and R3 = 0.
            Memory.Write32(ctx.R13, ctx.R4);
            Memory.Write32(ctx.R13 + 4u, ctx.R4);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204fc34u);
            ctx.R0 = 4068824419u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204fc38u);
            ctx.R1 = 2517658393u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204fc3cu);
            ctx.R2 = 484180843u;
            ctx.N = false;
            ctx.Z = true;
            ctx.R3 = 0u;
            Memory.Write32(ctx.R13 + 8u, ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02045898u, true);
            ctx.R14 = 0x0204f9afu;
            Recomp.PushActiveCall(0x0204f9aeu);
            Funcs.FUN_02045898(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204f9aeu))
                return;
            loc_0204f9ae:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204f9a0u, 2, true);
            // Dispatch on FUN_02045898's result. A result of 0 continues at loc_0204f9bc. A result
            // of 1 goes through loc_0204fc08 to FUN_0204F2DC and then straight to the epilogue
            // calls. Any other value reaches loc_0204fc0a, which sets the flag halfword to 1 and
            // ends through FUN_0203C0D8.
            lhs = ctx.R0;
            rhs = 0u;
            res = lhs - rhs;
            ctx.N = (int)res < 0;
            ctx.Z = res == 0u;
            ctx.C = lhs >= rhs;
            // V is the signed overflow of lhs - rhs: it is set when the operands differ in sign
            // and the result's sign differs from lhs. For example, 0x80000000 - 1 gives 0x7FFFFFFF
            // with V set. Against 0, V is always false and C always true.
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0204f9bcu, true);
                goto loc_0204f9bc;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204f9a0u, 2, true);
            lhs = ctx.R0;
            rhs = 1u;
            res = lhs - rhs;
            ctx.N = (int)res < 0;
            ctx.Z = res == 0u;
            ctx.C = lhs >= rhs;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0204f9b8u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0204f9a0u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0204fc08u, true);
                goto loc_0204fc08;
            }
            loc_0204f9b8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204f9a0u, 2, true);
            lhs = ctx.R0;
            rhs = 2u;
            res = lhs - rhs;
            ctx.C = lhs >= rhs;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0204fc0au, true);
            goto loc_0204fc0a;
            loc_0204f9bc:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204f9a0u, 2, true) + CPUTiming.FetchCycles(0x0204f9c0u, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204fc40u);
            // Result-0 path. FUN_0203C0D8 is called with a literal, then FUN_0203D358 is called
            // with no register set up. FUN_0203D358's result picks between the slot scans below
            // (nonzero) and the FUN_0203C2C8 checks at loc_0204fbce (zero).
            ctx.R0 = 413695397u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203c0d8u, true);
            ctx.R14 = 0x0204f9c3u;
            Recomp.PushActiveCall(0x0204f9c2u);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204f9c2u))
                return;
            loc_0204f9c2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204f9c0u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203d358u, true);
            ctx.R14 = 0x0204f9c7u;
            Recomp.PushActiveCall(0x0204f9c6u);
            Funcs.FUN_0203D358(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204f9c6u))
                return;
            loc_0204f9c6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204f9c0u, 2, true);
            lhs = ctx.R0;
            rhs = 0u;
            res = lhs - rhs;
            ctx.N = (int)res < 0;
            ctx.Z = res == 0u;
            ctx.C = lhs >= rhs;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0204f9ccu, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0204f9c0u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0204fbceu, true);
                goto loc_0204fbce;
            }
            loc_0204f9cc:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204f9c0u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204fc44u);
            // Sets up the counting scan. R7 is the base of the 598-byte records, R0 is the table
            // of four signed bytes that index them, and R1 is the table position 0..3. R4, still
            // 0, becomes the count of qualifying slots.
            ctx.R7 = 0x021a1b8cu;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204fc48u);
            ctx.R0 = 0x0219f804u;
            ctx.R1 = ctx.R4;
            loc_0204f9d2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204f9c0u, 3, true);
            Recomp.NoteBlock(ctx, 0x0204f9d2u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0204f9d2u);
            // The table entry is read sign-extended. Against 0 the compare leaves V false, so N !=
            // V simply means the entry is negative, and that position is skipped without touching
            // any record.
            ctx.R2 = (uint)(sbyte)Memory.Read8(ctx.R0 + ctx.R1);
            lhs = ctx.R2;
            rhs = 0u;
            res = lhs - rhs;
            ctx.N = (int)res < 0;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
            // N != V after a compare is the signed less-than test. It is used the same way for
            // every loop bound below.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0204f9f4u, true);
                goto loc_0204f9f4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204f9c0u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204fc4cu);
            // R3 is the record address, base + entry * 598. For entry 2 that is 0x021a1b8c + 1196
            // = 0x021a2038, and for entry 1 it is 0x021a1de2.
            ctx.R3 = 598u;
            ctx.R3 = ctx.R2 * ctx.R3;
            ctx.R3 = ctx.R7 + ctx.R3;
            ctx.R2 = 0u;
            loc_0204f9e0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204f9e0u, 6, true);
            Recomp.NoteBlock(ctx, 0x0204f9e0u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0204f9e0u);
            // Slot i (0..8) starts at record + 20 + 20*i. The byte read at record + 20*i + 26 is
            // therefore that slot's byte at offset 6, the same byte later read as R5+6. For slot 3
            // it sits at record + 86, and the nine slots span record + 20 to record + 199.
            ctx.R6 = 20u;
            ctx.R6 = ctx.R2 * ctx.R6;
            ctx.R6 = ctx.R3 + ctx.R6;
            ctx.R6 = Memory.Read8(ctx.R6 + 26u);
            // Unsigned test: a slot counts when this byte is 20 or more. So 19 is skipped, while
            // 20, 100 and 255 each add one to R4.
            ctx.C = ctx.R6 >= 20u;
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0204f9eeu, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0204f9e0u, 1, true);
                ctx.R4 = ctx.R4 + 1u;
            }
            loc_0204f9ee:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204f9e0u, 3, true);
            // R2 runs 0..8, looping back while R2 < 9, so each record contributes up to nine slots
            // to the count.
            ctx.R2 = ctx.R2 + 1u;
            lhs = ctx.R2;
            rhs = 9u;
            res = lhs - rhs;
            ctx.N = (int)res < 0;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0204f9e0u, true);
                goto loc_0204f9e0;
            }
            loc_0204f9f4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204f9e0u, 4, true);
            // Moves to the next table position, four in all. R2 = 0x020fcdec is set on each pass
            // so the flag address is ready in R2 however the scan ends.
            ctx.R1 = ctx.R1 + 1u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204fc2cu);
            ctx.R2 = 0x020fcdecu;
            lhs = ctx.R1;
            rhs = 4u;
            res = lhs - rhs;
            ctx.N = (int)res < 0;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0204f9d2u, true);
                goto loc_0204f9d2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204f9e0u, 2, true);
            // The count picks the branch. A count of 0 sets the flag halfword through R2 and ends
            // via FUN_0203C0D8 with a literal. Exactly 1 goes to loc_0204fa08 to handle the single
            // slot. Two or more goes on to loc_0204fac0 to total the slots.
            lhs = ctx.R4;
            rhs = 0u;
            res = lhs - rhs;
            ctx.Z = res == 0u;
            ctx.C = lhs >= rhs;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0204fa08u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0204fa00u, 4, true);
                ctx.N = false;
                ctx.Z = false;
                ctx.R0 = 1u;
                Memory.Write16(ctx.R2 + 2u, (ushort)ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204fc50u);
                ctx.R0 = 1757579562u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0204fc10u, true);
                goto loc_0204fc10;
            }
            loc_0204fa08:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204fa00u, 2, true);
            lhs = ctx.R4;
            rhs = 1u;
            res = lhs - rhs;
            ctx.N = (int)res < 0;
            ctx.Z = res == 0u;
            ctx.C = lhs >= rhs;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0204fac0u, true);
                goto loc_0204fac0;
            }
            // Single-slot case: the same table is scanned again, this time to locate the slot
            // instead of counting it. R4 is reset and will hold the amount for that slot.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204fa00u, 2, true);
            ctx.R4 = 0u;
            ctx.R1 = 0u;
            loc_0204fa10:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204fa00u, 4, true);
            Recomp.NoteBlock(ctx, 0x0204fa10u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0204fa10u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204fc48u);
            ctx.R0 = 0x0219f804u;
            // R0 is reloaded with the table address on each pass because the inner loop uses R0 as
            // scratch for the slot offset 20*i.
            ctx.R3 = (uint)(sbyte)Memory.Read8(ctx.R0 + ctx.R1);
            lhs = ctx.R3;
            rhs = 0u;
            res = lhs - rhs;
            ctx.N = (int)res < 0;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0204fa3cu, true);
                goto loc_0204fa3c;
            }
            // R3 is the record base (0x021a1b8c + 598 * entry), and R7 = record + 20 is the
            // address of slot 0, so R7 + 20*i addresses slot i.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204fa00u, 4, true) + CPUTiming.FetchCycles(0x0204fa20u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204fc4cu);
            ctx.R0 = 598u;
            ctx.R2 = ctx.R3;
            ctx.R2 = ctx.R0 * ctx.R2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204fc44u);
            ctx.R0 = 0x021a1b8cu;
            ctx.R3 = ctx.R0 + ctx.R2;
            ctx.R7 = ctx.R3;
            ctx.R2 = 0u;
            ctx.R7 = ctx.R7 + 20u;
            loc_0204fa28:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204fa20u, 6, true);
            Recomp.NoteBlock(ctx, 0x0204fa28u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0204fa28u);
            ctx.R0 = 20u;
            ctx.R0 = ctx.R2 * ctx.R0;
            // A slot whose offset-6 byte is 20 or more is recorded in R5 as R7 + 20*i. If several
            // qualify, the last one scanned wins. With a count of exactly one from the first scan,
            // R5 ends on that slot.
            ctx.R6 = ctx.R3 + ctx.R0;
            ctx.R6 = Memory.Read8(ctx.R6 + 26u);
            ctx.C = ctx.R6 >= 20u;
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0204fa36u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0204fa20u, 1, true);
                ctx.R5 = ctx.R7 + ctx.R0;
            }
            loc_0204fa36:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204fa20u, 3, true);
            ctx.R2 = ctx.R2 + 1u;
            lhs = ctx.R2;
            rhs = 9u;
            res = lhs - rhs;
            ctx.N = (int)res < 0;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0204fa28u, true);
                goto loc_0204fa28;
            }
            loc_0204fa3c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204fa20u, 2, true) + CPUTiming.FetchCycles(0x0204fa40u, 2, true);
            // R6 is reset to 0x020fcdec on each outer pass because the inner loop uses R6 as
            // scratch. The following paths write the flag halfword through R6.
            ctx.R1 = ctx.R1 + 1u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204fc2cu);
            ctx.R6 = 0x020fcdecu;
            lhs = ctx.R1;
            rhs = 4u;
            res = lhs - rhs;
            ctx.N = (int)res < 0;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0204fa10u, true);
                goto loc_0204fa10;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204fa40u, 3, true);
            // The chosen slot's offset-6 byte selects the amount. A byte of 100 or more gives 200,
            // with FUN_02025A28 called on 0 and 0x020feea2. A byte from 20 to 99 gives 50, with
            // the same call on 0x020feea8. Below 20 the call is skipped and R4 stays 0. So 150
            // gives 200 here.
            ctx.R0 = Memory.Read8(ctx.R5 + 6u);
            lhs = ctx.R0;
            rhs = 100u;
            res = lhs - rhs;
            ctx.C = lhs >= rhs;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0204fa56u, true);
                goto loc_0204fa56;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204fa40u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204fc54u);
            // FUN_02025A28 takes a small number in R0 and a second value in R1. Here the pair is 0
            // and an address; later it is 10 and FUN_020750A0's result.
            ctx.R1 = 0x020feea2u;
            ctx.N = false;
            ctx.Z = true;
            ctx.R0 = 0u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02025a28u, true);
            ctx.R14 = 0x0204fa53u;
            Recomp.PushActiveCall(0x0204fa52u);
            Funcs.FUN_02025A28(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204fa52u))
                return;
            loc_0204fa52:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204fa40u, 2, true);
            ctx.R4 = 200u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0204fa64u, true);
            goto loc_0204fa64;
            loc_0204fa56:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204fa40u, 2, true);
            lhs = ctx.R0;
            rhs = 20u;
            res = lhs - rhs;
            ctx.C = lhs >= rhs;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0204fa64u, true);
                goto loc_0204fa64;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204fa40u, 3, true) + CPUTiming.FetchCycles(0x0204fa60u, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204fc58u);
            ctx.R1 = 0x020feea8u;
            ctx.N = false;
            ctx.Z = true;
            ctx.R0 = 0u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02025a28u, true);
            ctx.R14 = 0x0204fa63u;
            Recomp.PushActiveCall(0x0204fa62u);
            Funcs.FUN_02025A28(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204fa62u))
                return;
            loc_0204fa62:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204fa60u, 1, true);
            ctx.R4 = 50u;
            loc_0204fa64:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204fa60u, 5, true);
            // The slot's first halfword goes to R1. R7 and R0 point at the 16-byte local buffer at
            // sp+12 for FUN_0203C8C0. Adding 0 is a register move that sets N and Z from the
            // value; C and V always come out false.
            ctx.R1 = Loads.Halfword(ctx.R5);
            ctx.R7 = ctx.R13 + 12u;
            lhs = ctx.R7;
            rhs = 0u;
            res = lhs + rhs;
            ctx.N = (int)res < 0;
            ctx.Z = res == 0u;
            ctx.C = res < lhs;
            ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
            ctx.R0 = res;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203c8c0u, true);
            ctx.R14 = 0x0204fa6fu;
            Recomp.PushActiveCall(0x0204fa6eu);
            Funcs.FUN_0203C8C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204fa6eu))
                return;
            loc_0204fa6e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204fa60u, 3, true);
            // R7 still holds the buffer address after the call, so the same buffer at sp+12 is
            // handed to FUN_020750A0.
            lhs = ctx.R7;
            rhs = 0u;
            res = lhs + rhs;
            ctx.N = (int)res < 0;
            ctx.Z = res == 0u;
            ctx.C = res < lhs;
            ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
            ctx.R0 = res;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020750a0u, true);
            ctx.R14 = 0x0204fa75u;
            Recomp.PushActiveCall(0x0204fa74u);
            Funcs.FUN_020750A0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204fa74u))
                return;
            loc_0204fa74:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204fa60u, 4, true);
            // FUN_020750A0's result becomes the second argument to FUN_02025A28, with 10 as the
            // first.
            lhs = ctx.R0;
            rhs = 0u;
            res = lhs + rhs;
            ctx.C = res < lhs;
            ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
            ctx.R1 = res;
            ctx.N = false;
            ctx.Z = false;
            ctx.R0 = 10u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02025a28u, true);
            ctx.R14 = 0x0204fa7du;
            Recomp.PushActiveCall(0x0204fa7cu);
            Funcs.FUN_02025A28(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204fa7cu))
                return;
            loc_0204fa7c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204fa60u, 2, true) + CPUTiming.FetchCycles(0x0204fa80u, 2, true);
            // FUN_02025A68 receives 12 and the amount in R4, which on this path is 0, 50 or 200.
            ctx.R0 = 12u;
            lhs = ctx.R4;
            rhs = 0u;
            res = lhs + rhs;
            ctx.N = (int)res < 0;
            ctx.Z = res == 0u;
            ctx.C = res < lhs;
            ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
            ctx.R1 = res;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02025a68u, true);
            ctx.R14 = 0x0204fa85u;
            Recomp.PushActiveCall(0x0204fa84u);
            Funcs.FUN_02025A68(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204fa84u))
                return;
            loc_0204fa84:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204fa80u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204fc5cu);
            // FUN_0203C160 is called with a literal, then FUN_0203C2F8. A result of exactly 2 sets
            // the flag halfword to 1 and ends at loc_0204fb6e, leaving the slot's byte untouched.
            ctx.R0 = 2562334046u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203c160u, true);
            ctx.R14 = 0x0204fa8bu;
            Recomp.PushActiveCall(0x0204fa8au);
            Funcs.FUN_0203C160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204fa8au))
                return;
            loc_0204fa8a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204fa80u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203c2f8u, true);
            ctx.R14 = 0x0204fa8fu;
            Recomp.PushActiveCall(0x0204fa8eu);
            Funcs.FUN_0203C2F8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204fa8eu))
                return;
            loc_0204fa8e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204fa80u, 2, true);
            lhs = ctx.R0;
            rhs = 2u;
            res = lhs - rhs;
            ctx.N = (int)res < 0;
            ctx.Z = res == 0u;
            ctx.C = lhs >= rhs;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0204fa98u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0204fa80u, 3, true);
                ctx.N = false;
                ctx.Z = false;
                ctx.R0 = 1u;
                Memory.Write16(ctx.R6 + 2u, (ushort)ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0204fb6eu, true);
                goto loc_0204fb6e;
            }
            loc_0204fa98:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204fa80u, 2, true);
            // FUN_02075834's result is compared unsigned against the amount. Below it, the flag is
            // set and the routine ends with its own literal. At or above it, processing continues
            // at loc_0204faa8. With amount 200, a result of 199 fails and 200 passes; with amount
            // 0, every result passes.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02075834u, true);
            ctx.R14 = 0x0204fa9du;
            Recomp.PushActiveCall(0x0204fa9cu);
            Funcs.FUN_02075834(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204fa9cu))
                return;
            loc_0204fa9c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204fa80u, 2, true);
            lhs = ctx.R0;
            rhs = ctx.R4;
            res = lhs - rhs;
            ctx.C = lhs >= rhs;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
            if (ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0204faa8u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0204faa0u, 4, true);
                ctx.N = false;
                ctx.Z = false;
                ctx.R0 = 1u;
                Memory.Write16(ctx.R6 + 2u, (ushort)ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204fc60u);
                ctx.R0 = 2681723207u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0204fc10u, true);
                goto loc_0204fc10;
            }
            loc_0204faa8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204faa0u, 3, true);
            // R0 = 0 - amount, the negated amount as a 32-bit value: 200 becomes 0xFFFFFF38 and 50
            // becomes 0xFFFFFFCE. The flags follow the reverse subtract, and FUN_02075840 receives
            // this value.
            lhs = 0u;
            rhs = ctx.R4;
            res = lhs - rhs;
            ctx.N = (int)res < 0;
            ctx.Z = res == 0u;
            ctx.C = lhs >= rhs;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
            ctx.R0 = res;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02075840u, true);
            ctx.R14 = 0x0204faafu;
            Recomp.PushActiveCall(0x0204faaeu);
            Funcs.FUN_02075840(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204faaeu))
                return;
            loc_0204faae:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204faa0u, 5, true);
            ctx.N = false;
            ctx.Z = true;
            ctx.R0 = 0u;
            // Clears the chosen slot's offset-6 byte. A count made afterwards by the first scan
            // would no longer include this slot, since 0 is below 20.
            Memory.Write8(ctx.R5 + 6u, (byte)ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204fc64u);
            ctx.R0 = 28527844u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203c0d8u, true);
            ctx.R14 = 0x0204fab9u;
            Recomp.PushActiveCall(0x0204fab8u);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204fab8u))
                return;
            loc_0204fab8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204faa0u, 3, true);
            ctx.N = false;
            ctx.Z = false;
            ctx.R0 = 1u;
            // This is the success end of the single-slot path: the flag halfword is set to 1 and a
            // literal is loaded for the final FUN_0203C0D8 call.
            Memory.Write16(ctx.R6 + 2u, (ushort)ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204fc68u);
            ctx.R0 = 1991539826u;
            loc_0204fabe:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204faa0u, 1, true);
            // Shared exit point with a block checkpoint. The many-slot path also arrives here
            // after FUN_02075C14.
            Recomp.NoteBlock(ctx, 0x0204fabeu);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0204fabeu);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0204fc10u, true);
            goto loc_0204fc10;
            loc_0204fac0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204fac0u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204fc6cu);
            // Many-slot path (count of 2 or more). After FUN_0203C0D8 with a literal, a third scan
            // totals an amount across all slots instead of picking one.
            ctx.R0 = 115247357u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203c0d8u, true);
            ctx.R14 = 0x0204fac7u;
            Recomp.PushActiveCall(0x0204fac6u);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204fac6u))
                return;
            loc_0204fac6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204fac0u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204fc48u);
            ctx.R0 = 0x0219f804u;
            // R4 restarts at 0 as the running total, and R1 restarts at table position 0.
            ctx.R4 = 0u;
            ctx.R1 = 0u;
            loc_0204facc:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204fac0u, 3, true);
            Recomp.NoteBlock(ctx, 0x0204faccu);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0204faccu);
            // R5 briefly holds the sign-extended table entry. As in the counting scan, a negative
            // entry skips its record.
            ctx.R5 = (uint)(sbyte)Memory.Read8(ctx.R0 + ctx.R1);
            lhs = ctx.R5;
            rhs = 0u;
            res = lhs - rhs;
            ctx.N = (int)res < 0;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0204fb04u, true);
                goto loc_0204fb04;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204fac0u, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204fc4cu);
            ctx.R2 = 598u;
            ctx.R3 = ctx.R5;
            // R3 = 0x021a1b8c + entry * 598, the same record address the other scans compute.
            ctx.R3 = ctx.R2 * ctx.R3;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204fc44u);
            ctx.R2 = 0x021a1b8cu;
            ctx.R3 = ctx.R2 + ctx.R3;
            ctx.R2 = 0u;
            loc_0204fade:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204fac0u, 1, true) + CPUTiming.FetchCycles(0x0204fae0u, 5, true);
            Recomp.NoteBlock(ctx, 0x0204fadeu);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0204fadeu);
            ctx.R5 = 20u;
            ctx.R5 = ctx.R2 * ctx.R5;
            ctx.R6 = ctx.R3 + ctx.R5;
            // R6 = record + 20*i, so R6+20 is the slot's first halfword and R6+26 its offset-6
            // byte. A slot whose first halfword is 0 adds nothing, whatever its byte holds; the
            // counting scan had no such test.
            ctx.R5 = Loads.Halfword(ctx.R6 + 20u);
            ctx.Z = ctx.R5 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0204fafeu, true);
                goto loc_0204fafe;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204fae0u, 3, true);
            // The per-slot amount depends on the offset-6 byte, compared as signed. Below 20 adds
            // nothing, 20 to 99 adds 50, exactly 100 adds 200, and above 100 adds nothing. Unlike
            // the single-slot path, 150 gives 0 here. For example, nonzero slots with bytes 30,
            // 100 and 150 total 250.
            ctx.R5 = Memory.Read8(ctx.R6 + 26u);
            lhs = ctx.R5;
            rhs = 20u;
            res = lhs - rhs;
            ctx.N = (int)res < 0;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0204faf8u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0204fae0u, 2, true);
                lhs = ctx.R5;
                rhs = 100u;
                res = lhs - rhs;
                ctx.N = (int)res < 0;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0204faf8u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0204fae0u, 2, true);
                    ctx.R4 = ctx.R4 + 50u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0204fafeu, true);
                    goto loc_0204fafe;
                }
            }
            loc_0204faf8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204fae0u, 2, true);
            // Only a byte of exactly 100 reaches the +200. Every other value tested here,
            // including bytes below 20, goes on to the next slot.
            res = ctx.R5 - 100u;
            ctx.Z = res == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0204fafeu, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0204fae0u, 1, true);
                ctx.R4 = ctx.R4 + 200u;
            }
            loc_0204fafe:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204fae0u, 1, true) + CPUTiming.FetchCycles(0x0204fb00u, 2, true);
            // Nine slots per record, as in the other scans.
            ctx.R2 = ctx.R2 + 1u;
            lhs = ctx.R2;
            rhs = 9u;
            res = lhs - rhs;
            ctx.N = (int)res < 0;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0204fadeu, true);
                goto loc_0204fade;
            }
            loc_0204fb04:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204fb00u, 4, true);
            ctx.R1 = ctx.R1 + 1u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204fc2cu);
            // R7 = 0x020fcdec for this path's flag write, since R6 is taken by the slot pointer.
            ctx.R7 = 0x020fcdecu;
            lhs = ctx.R1;
            rhs = 4u;
            res = lhs - rhs;
            ctx.N = (int)res < 0;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0204faccu, true);
                goto loc_0204facc;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204fb00u, 4, true);
            // FUN_02025A68 receives 12 and the total, mirroring the single-slot path. A total of 0
            // is passed as is.
            ctx.R0 = 12u;
            lhs = ctx.R4;
            rhs = 0u;
            res = lhs + rhs;
            ctx.N = (int)res < 0;
            ctx.Z = res == 0u;
            ctx.C = res < lhs;
            ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
            ctx.R1 = res;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02025a68u, true);
            ctx.R14 = 0x0204fb15u;
            Recomp.PushActiveCall(0x0204fb14u);
            Funcs.FUN_02025A68(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204fb14u))
                return;
            loc_0204fb14:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204fb00u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204fc70u);
            // FUN_0203C160 is called with a literal, then FUN_02045898 a second time with three
            // literals in R0–R2, R3 = 0 and three zero stack words. R5 = 0 is the stored zero and
            // is later an argument and a loop start.
            ctx.R0 = 1910093931u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203c160u, true);
            ctx.R14 = 0x0204fb1bu;
            Recomp.PushActiveCall(0x0204fb1au);
            Funcs.FUN_0203C160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204fb1au))
                return;
            loc_0204fb1a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204fb00u, 3, true) + CPUTiming.FetchCycles(0x0204fb20u, 7, true);
            ctx.R5 = 0u;
            Memory.Write32(ctx.R13, ctx.R5);
            Memory.Write32(ctx.R13 + 4u, ctx.R5);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204fc74u);
            ctx.R0 = 1073169552u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204fc78u);
            ctx.R1 = 4053240007u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204fc7cu);
            ctx.R2 = 4052234562u;
            ctx.N = false;
            ctx.Z = true;
            ctx.R3 = 0u;
            Memory.Write32(ctx.R13 + 8u, ctx.R5);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02045898u, true);
            ctx.R14 = 0x0204fb2fu;
            Recomp.PushActiveCall(0x0204fb2eu);
            Funcs.FUN_02045898(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204fb2eu))
                return;
            loc_0204fb2e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204fb20u, 2, true);
            // Dispatch on the result. A result of 0 goes to loc_0204fb44. A result of 1 goes to
            // loc_0204fb3a: FUN_0204F724 with the total, then the epilogue calls without
            // FUN_0203C0D8. Any other value passes through loc_0204fb42 to set the flag via R7 and
            // end at loc_0204fb6e.
            ctx.Z = ctx.R0 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0204fb44u, true);
                goto loc_0204fb44;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204fb20u, 2, true);
            res = ctx.R0 - 1u;
            ctx.Z = res == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0204fb3au, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0204fb20u, 2, true);
                lhs = ctx.R0;
                rhs = 2u;
                res = lhs - rhs;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0204fb42u, true);
                goto loc_0204fb42;
            }
            loc_0204fb3a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204fb20u, 3, true);
            Recomp.NoteBlock(ctx, 0x0204fb3au);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0204fb3au);
            // R0 = the total from R4 is the sole argument. This block is also reached from
            // loc_0204fb72 when FUN_0203C2F8 returns anything but 2; both routes skip the final
            // FUN_0203C0D8 and leave the flag halfword at 0.
            lhs = ctx.R4;
            rhs = 0u;
            res = lhs + rhs;
            ctx.N = (int)res < 0;
            ctx.Z = res == 0u;
            ctx.C = res < lhs;
            ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
            ctx.R0 = res;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0204f724u, true);
            ctx.R14 = 0x0204fb41u;
            Recomp.PushActiveCall(0x0204fb40u);
            Funcs.FUN_0204F724(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204fb40u))
                return;
            loc_0204fb40:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204fb40u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0204fc14u, true);
            goto loc_0204fc14;
            loc_0204fb42:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204fb40u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0204fb6au, true);
            goto loc_0204fb6a;
            loc_0204fb44:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204fb40u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204fc80u);
            // Result-0 path. FUN_02040ABC receives 0x02132d68 and 0 (from R5), and its result is
            // kept in R6 for the FUN_02040C80 call after the slots are cleared.
            ctx.R0 = 0x02132d68u;
            lhs = ctx.R5;
            rhs = 0u;
            res = lhs + rhs;
            ctx.N = (int)res < 0;
            ctx.Z = res == 0u;
            ctx.C = res < lhs;
            ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
            ctx.R1 = res;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02040abcu, true);
            ctx.R14 = 0x0204fb4du;
            Recomp.PushActiveCall(0x0204fb4cu);
            Funcs.FUN_02040ABC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204fb4cu))
                return;
            loc_0204fb4c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204fb40u, 4, true);
            lhs = ctx.R0;
            rhs = 0u;
            res = lhs + rhs;
            ctx.N = (int)res < 0;
            ctx.Z = res == 0u;
            ctx.C = res < lhs;
            ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
            ctx.R6 = res;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204fc84u);
            // FUN_0203C0D8 is called with a literal, then FUN_02075834, whose result is compared
            // unsigned with the total as in the single-slot path.
            ctx.R0 = 3781600762u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203c0d8u, true);
            ctx.R14 = 0x0204fb55u;
            Recomp.PushActiveCall(0x0204fb54u);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204fb54u))
                return;
            loc_0204fb54:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204fb40u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02075834u, true);
            ctx.R14 = 0x0204fb59u;
            Recomp.PushActiveCall(0x0204fb58u);
            Funcs.FUN_02075834(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204fb58u))
                return;
            loc_0204fb58:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204fb40u, 2, true);
            // A result at or above the total continues at loc_0204fb74. Below it, FUN_0203C160 and
            // FUN_0203C2F8 decide: 2 sets the flag and ends at loc_0204fb6e, and anything else
            // goes to FUN_0204F724 via loc_0204fb72. With a total of 250, a result of 250 passes
            // and 249 does not.
            lhs = ctx.R0;
            rhs = ctx.R4;
            res = lhs - rhs;
            ctx.N = (int)res < 0;
            ctx.Z = res == 0u;
            ctx.C = lhs >= rhs;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
            if (ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0204fb74u, true);
                goto loc_0204fb74;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204fb40u, 2, true) + CPUTiming.FetchCycles(0x0204fb60u, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204fc88u);
            ctx.R0 = 715005735u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203c160u, true);
            ctx.R14 = 0x0204fb63u;
            Recomp.PushActiveCall(0x0204fb62u);
            Funcs.FUN_0203C160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204fb62u))
                return;
            loc_0204fb62:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204fb60u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203c2f8u, true);
            ctx.R14 = 0x0204fb67u;
            Recomp.PushActiveCall(0x0204fb66u);
            Funcs.FUN_0203C2F8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204fb66u))
                return;
            loc_0204fb66:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204fb60u, 2, true);
            lhs = ctx.R0;
            rhs = 2u;
            res = lhs - rhs;
            ctx.Z = res == 0u;
            ctx.C = lhs >= rhs;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0204fb72u, true);
                goto loc_0204fb72;
            }
            loc_0204fb6a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204fb60u, 2, true);
            ctx.N = false;
            ctx.Z = false;
            ctx.R0 = 1u;
            // Sets the flag halfword through R7. On both routes into this label, R7 holds
            // 0x020fcdec from the many-slot scan.
            Memory.Write16(ctx.R7 + 2u, (ushort)ctx.R0);
            loc_0204fb6e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204fb60u, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204fc8cu);
            // Joint end for the outcomes that set the flag before this label: a literal for the
            // final FUN_0203C0D8 call.
            ctx.R0 = 3906005457u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0204fc10u, true);
            goto loc_0204fc10;
            loc_0204fb72:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204fb60u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0204fb3au, true);
            goto loc_0204fb3a;
            loc_0204fb74:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204fb60u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204fc90u);
            ctx.R0 = 2522977644u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203c0d8u, true);
            ctx.R14 = 0x0204fb7bu;
            Recomp.PushActiveCall(0x0204fb7au);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204fb7au))
                return;
            loc_0204fb7a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204fb60u, 3, true);
            // The negated total goes to FUN_02075840, as in the single-slot path. For example, a
            // total of 250 becomes 0xFFFFFF06.
            lhs = 0u;
            rhs = ctx.R4;
            res = lhs - rhs;
            ctx.N = (int)res < 0;
            ctx.Z = res == 0u;
            ctx.C = lhs >= rhs;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
            ctx.R0 = res;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02075840u, true);
            ctx.R14 = 0x0204fb81u;
            Recomp.PushActiveCall(0x0204fb80u);
            Funcs.FUN_02075840(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204fb80u))
                return;
            loc_0204fb80:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204fb80u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204fc44u);
            // Fourth scan over the same table and records. R0 is the record array, R1 the table,
            // R5 the table position starting from 0, and R7 = 0 the byte to write.
            ctx.R0 = 0x021a1b8cu;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204fc48u);
            ctx.R1 = 0x0219f804u;
            ctx.R7 = ctx.R5;
            loc_0204fb86:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204fb80u, 3, true);
            Recomp.NoteBlock(ctx, 0x0204fb86u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0204fb86u);
            // A negative table entry skips its record, leaving all nine of its slots as they are.
            ctx.R2 = (uint)(sbyte)Memory.Read8(ctx.R1 + ctx.R5);
            lhs = ctx.R2;
            rhs = 0u;
            res = lhs - rhs;
            ctx.N = (int)res < 0;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0204fba2u, true);
                goto loc_0204fba2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204fb80u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204fc4cu);
            ctx.R3 = 598u;
            ctx.R3 = ctx.R2 * ctx.R3;
            ctx.R3 = ctx.R0 + ctx.R3;
            ctx.R2 = 0u;
            loc_0204fb94:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204fb80u, 6, true) + CPUTiming.FetchCycles(0x0204fba0u, 1, true);
            Recomp.NoteBlock(ctx, 0x0204fb94u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0204fb94u);
            // Each of the nine slots gets its offset-6 byte set to 0, regardless of its first
            // halfword or old value. So every slot of every selected record is cleared, not only
            // the slots that added to the total.
            ctx.R4 = 20u;
            ctx.R4 = ctx.R2 * ctx.R4;
            ctx.R4 = ctx.R3 + ctx.R4;
            // R2 is incremented before the store, but the slot address in R4 was computed from the
            // old value, so slots 0 through 8 are written in order.
            ctx.R2 = ctx.R2 + 1u;
            Memory.Write8(ctx.R4 + 26u, (byte)ctx.R7);
            lhs = ctx.R2;
            rhs = 9u;
            res = lhs - rhs;
            ctx.N = (int)res < 0;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0204fb94u, true);
                goto loc_0204fb94;
            }
            loc_0204fba2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204fba0u, 4, true);
            // R4 = 0x020fcdec, ready for the flag write after FUN_02075C14; the total is no longer
            // needed.
            ctx.R5 = ctx.R5 + 1u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204fc2cu);
            ctx.R4 = 0x020fcdecu;
            lhs = ctx.R5;
            rhs = 4u;
            res = lhs - rhs;
            ctx.N = (int)res < 0;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0204fb86u, true);
                goto loc_0204fb86;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204fba0u, 6, true);
            // FUN_02040C80 receives 0x02132d68, FUN_02040ABC's earlier result from R6, and R2 = ~0
            // = 0xFFFFFFFF. The move-not sets N and leaves Z clear.
            ctx.R2 = 0u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204fc80u);
            ctx.R0 = 0x02132d68u;
            lhs = ctx.R6;
            rhs = 0u;
            res = lhs + rhs;
            ctx.C = res < lhs;
            ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
            ctx.R1 = res;
            res = ~ctx.R2;
            ctx.N = (int)res < 0;
            ctx.Z = res == 0u;
            ctx.R2 = res;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02040c80u, true);
            ctx.R14 = 0x0204fbb7u;
            Recomp.PushActiveCall(0x0204fbb6u);
            Funcs.FUN_02040C80(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204fbb6u))
                return;
            loc_0204fbb6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204fba0u, 3, true);
            // FUN_0203C0D8 is called with a literal, then FUN_02075C14 with 218, 1 and 0. R5 = 1
            // is kept across the call and stored as the flag halfword at R4+2 afterwards.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204fc94u);
            ctx.R0 = 3297803787u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203c0d8u, true);
            ctx.R14 = 0x0204fbbdu;
            Recomp.PushActiveCall(0x0204fbbcu);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204fbbcu))
                return;
            loc_0204fbbc:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204fba0u, 2, true) + CPUTiming.FetchCycles(0x0204fbc0u, 4, true);
            ctx.R0 = 218u;
            ctx.R1 = 1u;
            ctx.R2 = 0u;
            ctx.N = false;
            ctx.Z = false;
            ctx.R5 = 1u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02075c14u, true);
            ctx.R14 = 0x0204fbc9u;
            Recomp.PushActiveCall(0x0204fbc8u);
            Funcs.FUN_02075C14(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204fbc8u))
                return;
            loc_0204fbc8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204fbc0u, 3, true);
            Memory.Write16(ctx.R4 + 2u, (ushort)ctx.R5);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204fc98u);
            // Literal for the final FUN_0203C0D8 call, reached through the shared checkpoint at
            // loc_0204fabe.
            ctx.R0 = 3013037725u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0204fabeu, true);
            goto loc_0204fabe;
            loc_0204fbce:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204fbc0u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204fc9cu);
            // FUN_0203D358 returned 0. FUN_0203C160 is called with a literal, then FUN_0203C2C8
            // with two literals and R2 = R4, which is still 0 from the start of the routine.
            ctx.R0 = 4056668304u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203c160u, true);
            ctx.R14 = 0x0204fbd5u;
            Recomp.PushActiveCall(0x0204fbd4u);
            Funcs.FUN_0203C160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204fbd4u))
                return;
            loc_0204fbd4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204fbc0u, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204fca0u);
            ctx.R0 = 2611836859u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204fca4u);
            ctx.R1 = 78482264u;
            lhs = ctx.R4;
            rhs = 0u;
            res = lhs + rhs;
            ctx.N = (int)res < 0;
            ctx.Z = res == 0u;
            ctx.C = res < lhs;
            ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
            ctx.R2 = res;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203c2c8u, true);
            ctx.R14 = 0x0204fbdfu;
            Recomp.PushActiveCall(0x0204fbdeu);
            Funcs.FUN_0203C2C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204fbdeu))
                return;
            loc_0204fbde:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204fbc0u, 1, true) + CPUTiming.FetchCycles(0x0204fbe0u, 1, true);
            // Only a result of 1 moves on to a second check. Anything else stores R7, still 1 from
            // the start, as the flag at 0x020fcdec+2 through R6, and ends with FUN_0203C0D8.
            lhs = ctx.R0;
            rhs = 1u;
            res = lhs - rhs;
            ctx.N = (int)res < 0;
            ctx.Z = res == 0u;
            ctx.C = lhs >= rhs;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0204fbe8u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0204fbe0u, 3, true);
                Memory.Write16(ctx.R6 + 2u, (ushort)ctx.R7);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204fca8u);
                ctx.R0 = 2261575686u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0204fc10u, true);
                goto loc_0204fc10;
            }
            loc_0204fbe8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204fbe0u, 3, true);
            // Second check: the same pair of calls with different literals, and R2 = 0 again.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204fcacu);
            ctx.R0 = 713000029u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203c160u, true);
            ctx.R14 = 0x0204fbefu;
            Recomp.PushActiveCall(0x0204fbeeu);
            Funcs.FUN_0203C160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204fbeeu))
                return;
            loc_0204fbee:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204fbe0u, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204fcb0u);
            ctx.R0 = 1514470196u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204fcb4u);
            ctx.R1 = 76879554u;
            lhs = ctx.R4;
            rhs = 0u;
            res = lhs + rhs;
            ctx.N = (int)res < 0;
            ctx.Z = res == 0u;
            ctx.C = res < lhs;
            ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
            ctx.R2 = res;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203c2c8u, true);
            ctx.R14 = 0x0204fbf9u;
            Recomp.PushActiveCall(0x0204fbf8u);
            Funcs.FUN_0203C2C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204fbf8u))
                return;
            loc_0204fbf8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204fbe0u, 2, true);
            // A nonzero result sets the flag via R7 and ends at loc_0204fc02. Zero falls into
            // loc_0204fbfc, which calls FUN_0204F2DC and goes to the epilogue calls with no flag
            // write and no FUN_0203C0D8.
            lhs = ctx.R0;
            rhs = 0u;
            res = lhs - rhs;
            ctx.N = (int)res < 0;
            ctx.Z = res == 0u;
            ctx.C = lhs >= rhs;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0204fc02u, true);
                goto loc_0204fc02;
            }
            loc_0204fbfc:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204fbe0u, 2, true);
            Recomp.NoteBlock(ctx, 0x0204fbfcu);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0204fbfcu);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0204f2dcu, true);
            ctx.R14 = 0x0204fc01u;
            Recomp.PushActiveCall(0x0204fc00u);
            Funcs.FUN_0204F2DC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204fc00u))
                return;
            loc_0204fc00:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204fc00u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0204fc14u, true);
            goto loc_0204fc14;
            loc_0204fc02:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204fc00u, 3, true);
            Memory.Write16(ctx.R6 + 2u, (ushort)ctx.R7);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204fcb8u);
            ctx.R0 = 3010909671u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0204fc10u, true);
            goto loc_0204fc10;
            loc_0204fc08:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204fc00u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0204fbfcu, true);
            goto loc_0204fbfc;
            loc_0204fc0a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204fc00u, 3, true);
            ctx.N = false;
            ctx.Z = false;
            ctx.R0 = 1u;
            // Reached when the first FUN_02045898 call returns neither 0 nor 1. R6 still holds
            // 0x020fcdec from the start, so the flag is set to 1.
            Memory.Write16(ctx.R6 + 2u, (ushort)ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204fcbcu);
            ctx.R0 = 1873759539u;
            // Common ending: FUN_0203C0D8 with whichever literal the path loaded into R0.
            loc_0204fc10:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204fc00u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203c0d8u, true);
            ctx.R14 = 0x0204fc15u;
            Recomp.PushActiveCall(0x0204fc14u);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204fc14u))
                return;
            loc_0204fc14:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204fc00u, 3, true);
            // Epilogue calls, also entered directly by the FUN_0204F2DC and FUN_0204F724 paths.
            // These are the same three calls made at entry, now with 0 instead of 1.
            ctx.N = false;
            ctx.Z = true;
            ctx.R0 = 0u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205c7b4u, true);
            ctx.R14 = 0x0204fc1bu;
            Recomp.PushActiveCall(0x0204fc1au);
            Funcs.FUN_0205C7B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204fc1au))
                return;
            loc_0204fc1a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204fc00u, 3, true);
            ctx.N = false;
            ctx.Z = true;
            ctx.R0 = 0u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205c264u, true);
            ctx.R14 = 0x0204fc21u;
            Recomp.PushActiveCall(0x0204fc20u);
            Funcs.FUN_0205C264(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204fc20u))
                return;
            loc_0204fc20:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0204fc20u, 3, true);
            ctx.N = false;
            ctx.Z = true;
            ctx.R0 = 0u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205c264u, true);
            ctx.R14 = 0x0204fc27u;
            Recomp.PushActiveCall(0x0204fc26u);
            Funcs.FUN_0205C264(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204fc26u))
                return;
            loc_0204fc26:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0204fc20u, 3, true);
            ctx.N = false;
            ctx.Z = true;
            ctx.R0 = 0u;
            // Releases the 28 bytes of locals, then pops R4–R7 and the return address from the
            // prologue's frame. 28 + 20 = 48 bytes in all, which puts R13 back at its entry value.
            ctx.R13 = ctx.R13 + 28u;
            uint popBase = ctx.R13;
            ctx.R4 = Memory.Read32(popBase);
            ctx.R5 = Memory.Read32(popBase + 4u);
            ctx.R6 = Memory.Read32(popBase + 8u);
            ctx.R7 = Memory.Read32(popBase + 12u);
            uint returnAddress = Memory.Read32(popBase + 16u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase, 5, false);
            ctx.R13 = popBase + 20u;
            // Bit 0 of the popped address selects the state used for the jump cost and, below, for
            // the CPSR Thumb bit.
            Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1u) != 0u);
            uint target = returnAddress & ~1u;
            // A popped address equal to the entry LR is the normal return. Any other address is
            // checked against this routine's labels, and a match continues execution there.
            if (target != returnTarget)
            {
                switch (target)
                {
                    case 0x0204f9b8u: goto loc_0204f9b8;
                    case 0x0204f9bcu: goto loc_0204f9bc;
                    case 0x0204f9ccu: goto loc_0204f9cc;
                    case 0x0204f9d2u: goto loc_0204f9d2;
                    case 0x0204f9e0u: goto loc_0204f9e0;
                    case 0x0204f9eeu: goto loc_0204f9ee;
                    case 0x0204f9f4u: goto loc_0204f9f4;
                    case 0x0204fa08u: goto loc_0204fa08;
                    case 0x0204fa10u: goto loc_0204fa10;
                    case 0x0204fa28u: goto loc_0204fa28;
                    case 0x0204fa36u: goto loc_0204fa36;
                    case 0x0204fa3cu: goto loc_0204fa3c;
                    case 0x0204fa56u: goto loc_0204fa56;
                    case 0x0204fa64u: goto loc_0204fa64;
                    case 0x0204fa98u: goto loc_0204fa98;
                    case 0x0204faa8u: goto loc_0204faa8;
                    case 0x0204fabeu: goto loc_0204fabe;
                    case 0x0204fac0u: goto loc_0204fac0;
                    case 0x0204faccu: goto loc_0204facc;
                    case 0x0204fadeu: goto loc_0204fade;
                    case 0x0204faf8u: goto loc_0204faf8;
                    case 0x0204fafeu: goto loc_0204fafe;
                    case 0x0204fb04u: goto loc_0204fb04;
                    case 0x0204fb3au: goto loc_0204fb3a;
                    case 0x0204fb42u: goto loc_0204fb42;
                    case 0x0204fb44u: goto loc_0204fb44;
                    case 0x0204fb6au: goto loc_0204fb6a;
                    case 0x0204fb6eu: goto loc_0204fb6e;
                    case 0x0204fb72u: goto loc_0204fb72;
                    case 0x0204fb74u: goto loc_0204fb74;
                    case 0x0204fb86u: goto loc_0204fb86;
                    case 0x0204fb94u: goto loc_0204fb94;
                    case 0x0204fba2u: goto loc_0204fba2;
                    case 0x0204fbceu: goto loc_0204fbce;
                    case 0x0204fbe8u: goto loc_0204fbe8;
                    case 0x0204fbfcu: goto loc_0204fbfc;
                    case 0x0204fc02u: goto loc_0204fc02;
                    case 0x0204fc08u: goto loc_0204fc08;
                    case 0x0204fc0au: goto loc_0204fc0a;
                    case 0x0204fc10u: goto loc_0204fc10;
                    case 0x0204fc14u: goto loc_0204fc14;
                }
                // An address inside 0x0204f976..0x0204fcbf that is not a label throws. The
                // unsigned subtract wraps addresses below the start to large values, so 0x0204f974
                // itself falls through to IndirectJump.
                if (target - 0x0204f976u < 842u)
                    throw Recomp.JumpError("FUN_0204F974", 0x0204fc2au, returnAddress);
                // Any other address runs through IndirectJump. TailJump is then given the link
                // value saved before that jump, together with the expected return target.
                uint savedLink = ctx.R14;
                Recomp.IndirectJump(ctx, returnAddress);
                Recomp.TailJump(ctx, savedLink, returnTarget);
            }
            // The CPSR Thumb bit (bit 5) is set from bit 0 of the popped return address, so the
            // state on return matches the link address.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((returnAddress & 1u) << 5), 255);
        }
    }
}
