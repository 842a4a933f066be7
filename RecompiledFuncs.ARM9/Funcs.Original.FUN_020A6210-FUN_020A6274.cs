/*
 * Runs a group of small guest functions against a shared RecompContext, keeping the emulated
 * registers, condition flags, stack memory and the Scheduler cycle count in step as each one goes.
 * Unless it is resuming, every function records its entry, charges fetch cycles and lets due
 * scheduler events run before doing its work. It then returns by comparing the address it ends on
 * with the caller's R14, captured at entry. The three functions that call others save R4 and R14
 * on the emulated stack, wrap each call in PushActiveCall and PopActiveCall, and can re-enter at a
 * return site through pending-resume labels. FUN_020A6238 stores a word that FUN_020A624C reads
 * back, through the pointer at offset 140 of the object in R0.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
using M = NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Calls one of two helpers depending on the sign of R2. With R2 negative it calls
        /// FUN_020B0028 with R1 and R2. Otherwise it calls FUN_020B0034 with the original R1 and
        /// with R2 plus the word at R1+40, minus one. The helper's R0 result then goes as R1 to
        /// FUN_020B0008, with the original R0 as its first argument. R4 carries that original R0
        /// across the calls, which is why R4 is pushed on entry and popped on exit.
        /// </summary>
        public static void FUN_020A6210(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020A6210u);
            // The exit path compares the address it actually returns to against this value to
            // choose between a plain return and an indirect jump.
            uint returnTarget = ctx.R14 & ~1u;
            // On a resume, control goes straight to the label after the matching call site and
            // skips the prologue, so R4 and the pushed frame are used as they stand at that point.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020A6224u)) goto L0;
                if (Recomp.TakePendingResume(0x020A6226u)) goto L1;
                if (Recomp.TakePendingResume(0x020A622Eu)) goto L2;
                if (Recomp.TakePendingResume(0x020A6236u)) goto L3;
            }
            // Fetch cost is added before the event check, so an event that falls due during the
            // fetch is handled before any register changes.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6200u, 4, true);
            Recomp.NoteBlock(ctx, 0x020A6210u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020A6210u);
            uint sp = ctx.R13;
            // R4 goes to the lower address and R14 above it, the same order in which the exit path
            // pops them back into R4 and the return address.
            uint pStmdbBase = sp - 8u;
            M.Write32(pStmdbBase + 0u, ctx.R4);
            M.Write32(pStmdbBase + 4u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(pStmdbBase, 2, true);
            // SP is lowered after both stores, so the frame sits at the new SP, where the exit
            // path reads it at offsets 0 and 4.
            ctx.R13 = sp - 8;
            ctx.R4 = ctx.R0;
            { uint lhs = ctx.R2, rhs = 0; uint res = lhs - rhs; ctx.N = (int)res < 0; }
            { uint lhs = ctx.R2, rhs = 0; uint res = lhs - rhs; ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0; }
            // N != V is signed less-than against zero. Subtracting zero cannot overflow, so V is
            // false here and the branch is taken exactly when bit 31 of R2 is set. For example, R2
            // = 0xFFFFFFFF gives N true and branches to L1, while R2 = 5 falls through.
            if (ctx.N != ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020A6226u, true); goto L1; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6200u, 4, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6220u, 2, true);
            ctx.R0 = ctx.R1;
            // R0 keeps the original R1 as the first argument, and R1 is overwritten with the word
            // at offset 40 from it.
            ctx.R1 = Word((uint)(ctx.R1 + 40));
            ctx.R1 = ctx.R2 + ctx.R1;
            { uint lhs = ctx.R1, rhs = 1; uint res = lhs - rhs; ctx.N = (int)res < 0; ctx.Z = res == 0u; if (rhs != 0) ctx.C = lhs >= rhs; ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0; }
            // Example: with the word at R1+40 equal to 100 and R2 equal to 3, R1 becomes 103 and
            // then 102 after this decrement.
            ctx.R1 = ctx.R1 - 1u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B0034u, true);
            // R14 gets the call site with bit 0 set, and the same address without that bit is
            // pushed as the active call and checked on resume.
            ctx.R14 = 0x020A6225u;
            Recomp.PushActiveCall(0x020A6224u);
            Funcs.FUN_020B0034(ctx);
            Recomp.PopActiveCall();
            // If an unwind is under way and this call site does not take the resume, the function
            // returns at once, skipping its epilogue and leaving its stack frame in place.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A6224u)) return;
L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6220u, 1, true);
            // L0 only charges its fetch and branch cost, then joins L2 with the callee's result
            // still in R0.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A622Eu, true);
            goto L2;
L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6220u, 4, true);
            // On the negative-R2 path, the original R1 becomes the first argument and R2 the
            // second for FUN_020B0028.
            ctx.R0 = ctx.R1;
            { uint lhs = ctx.R2, rhs = 0; uint res = lhs + rhs; ctx.N = (int)res < 0; ctx.Z = res == 0u; ctx.C = res < lhs; ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0; }
            ctx.R1 = ctx.R2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B0028u, true);
            ctx.R14 = 0x020A622Fu;
            Recomp.PushActiveCall(0x020A622Eu);
            Funcs.FUN_020B0028(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A622Eu)) return;
L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6220u, 4, true);
            // Both paths meet here with the helper's result in R0. It moves to R1, and the
            // original R0 saved in R4 becomes the first argument.
            ctx.R1 = ctx.R0;
            { uint lhs = ctx.R4, rhs = 0; uint res = lhs + rhs; ctx.N = (int)res < 0; ctx.Z = res == 0u; ctx.C = res < lhs; ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0; }
            ctx.R0 = ctx.R4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B0008u, true);
            ctx.R14 = 0x020A6237u;
            Recomp.PushActiveCall(0x020A6236u);
            Funcs.FUN_020B0008(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A6236u)) return;
L3:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020A6220u, 1, true);
            uint pLdm241 = ctx.R13;
            // Popping restores R4 and loads the return address from the frame pushed on entry, so
            // the function returns to whatever that word now holds.
            ctx.R4 = M.Read32(pLdm241 + 0u);
            uint loadPC = M.Read32(pLdm241 + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(pLdm241, 2, false);
            ctx.R13 = pLdm241 + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(loadPC, (loadPC & 1u) != 0u);
            // When the popped address differs from the caller's, the addresses of the two labels
            // inside this function jump straight there.
            if ((loadPC & ~1u) != returnTarget) { switch (loadPC & ~1u) { case 0x020A6226u: goto L1; case 0x020A622Eu: goto L2; }
 // 0x020A6212 plus 0x26 is 0x020A6238, the next function, so a return into this body throws;
 // 0x020A6236 gives 0x24 and throws. An address below the start wraps to a large value, for
 // example 0x020A6200 gives 0xFFFFFFEE, and is passed on to IndirectJump and TailJump.
 if (((loadPC & ~1u) - 0x020A6212u) < 0x26u) throw Recomp.JumpError("FUN_020A6210", 0x020A6236u, loadPC); uint nextPC = ctx.R14; Recomp.IndirectJump(ctx, loadPC); Recomp.TailJump(ctx, nextPC, returnTarget); }
            // Bit 5 of the CPSR (the T bit, cleared by the mask 0xFFFFFFDF) is set from bit 0 of
            // the return address.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((loadPC & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Reads the pointer stored at R0+140, then writes R1 into the word at offset 164 and R2
        /// into the word at offset 168 of what it points to. Nothing is pushed, and it returns
        /// through R14.
        /// </summary>
        public static void FUN_020A6238(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020A6238u);
            uint returnTarget = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6220u, 4, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6240u, 6, true);
            Recomp.NoteBlock(ctx, 0x020A6238u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020A6238u);
            ctx.R3 = ctx.R0;
            ctx.R3 = (uint)(ctx.R3 + 140);
            ctx.R3 = Word(ctx.R3);
            ctx.R0 = (uint)(ctx.R0 + 140);
            ctx.R3 = (uint)(ctx.R3 + 164);
            // Example: if the word at R0+140 is 0x02100000, R1 lands at 0x021000A4 and R2 at
            // 0x021000A8.
            M.Write32((uint)(ctx.R3 + 0), ctx.R1);
            // The pointer is loaded a second time here, so both stores reach the same object
            // unless the store at offset 164 overwrote the word at R0+140 itself.
            ctx.R0 = Word((uint)(ctx.R0 + 0));
            { uint lhs = ctx.R0, rhs = 168; uint res = lhs + rhs; ctx.N = (int)res < 0; ctx.Z = res == 0u; ctx.C = res < lhs; ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0; }
            // The flags describe the address R0+168, not the value stored there.
            ctx.R0 = (uint)(ctx.R0 + 168);
            M.Write32((uint)(ctx.R0 + 0), ctx.R2);
            uint jumpTarget = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(jumpTarget, (jumpTarget & 1u) != 0u);
            // The guarded range is 0x020A623A..0x020A624B. A return into it throws, and any other
            // address that differs from the caller's goes through IndirectJump and TailJump.
            if ((jumpTarget & ~1u) != returnTarget) { if (((jumpTarget & ~1u) - 0x020A623Au) < 0x12u) throw Recomp.JumpError("FUN_020A6238", 0x020A624Au, jumpTarget); uint nextPC = ctx.R14; Recomp.IndirectJump(ctx, jumpTarget); Recomp.TailJump(ctx, nextPC, returnTarget); }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Returns in R0 the word at offset 168 of the object whose pointer sits at R0+140, the
        /// same word FUN_020A6238 writes from R2. After FUN_020A6238 with R2 = 7 on the same R0,
        /// this returns 7 unless the word changed in between.
        /// </summary>
        public static void FUN_020A624C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020A624Cu);
            uint returnTarget = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6240u, 5, true);
            Recomp.NoteBlock(ctx, 0x020A624Cu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020A624Cu);
            ctx.R0 = (uint)(ctx.R0 + 140);
            // R0 is replaced by the pointer here, so the original argument is gone after this
            // line.
            ctx.R0 = Word(ctx.R0);
            { uint lhs = ctx.R0, rhs = 168; uint res = lhs + rhs; ctx.N = (int)res < 0; ctx.Z = res == 0u; ctx.C = res < lhs; ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0; }
            ctx.R0 = (uint)(ctx.R0 + 168);
            ctx.R0 = Word((uint)(ctx.R0 + 0));
            uint jumpTarget = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(jumpTarget, (jumpTarget & 1u) != 0u);
            // The guarded range is 0x020A624E..0x020A6255.
            if ((jumpTarget & ~1u) != returnTarget) { if (((jumpTarget & ~1u) - 0x020A624Eu) < 0x08u) throw Recomp.JumpError("FUN_020A624C", 0x020A6254u, jumpTarget); uint nextPC = ctx.R14; Recomp.IndirectJump(ctx, jumpTarget); Recomp.TailJump(ctx, nextPC, returnTarget); }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Loads a fixed target into R3 and leaves through it without touching R0 to R2, so the
        /// caller's arguments pass on unchanged. The target has bit 0 set, which JumpCycles
        /// receives as its flag.
        /// </summary>
        public static void FUN_020A6258(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020A6258u);
            uint returnTarget = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6240u, 2, true);
            Recomp.NoteBlock(ctx, 0x020A6258u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020A6258u);
            // Charges for reading the literal word at 0x020A625C that holds the target; the next
            // line writes that value as a constant.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A625Cu);
            ctx.R3 = 0x020A8BA1u;
            uint jumpTarget = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(jumpTarget, (jumpTarget & 1u) != 0u);
            // The target 0x020A8BA0 lies outside 0x020A625A..0x020A625F, so JumpError cannot fire.
            // Unless the caller's R14 equals the target, IndirectJump runs it and TailJump
            // follows.
            if ((jumpTarget & ~1u) != returnTarget) { if (((jumpTarget & ~1u) - 0x020A625Au) < 0x06u) throw Recomp.JumpError("FUN_020A6258", 0x020A625Au, jumpTarget); uint nextPC = ctx.R14; Recomp.IndirectJump(ctx, jumpTarget); Recomp.TailJump(ctx, nextPC, returnTarget); }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Same shape as FUN_020A6258, with its own fixed target and its literal at 0x020A6264.
        /// </summary>
        public static void FUN_020A6260(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020A6260u);
            uint returnTarget = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6260u, 2, true);
            Recomp.NoteBlock(ctx, 0x020A6260u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020A6260u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A6264u);
            ctx.R3 = 0x020A8C01u;
            uint jumpTarget = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(jumpTarget, (jumpTarget & 1u) != 0u);
            // The target 0x020A8C00 lies outside 0x020A6262..0x020A6267, so this check cannot
            // throw.
            if ((jumpTarget & ~1u) != returnTarget) { if (((jumpTarget & ~1u) - 0x020A6262u) < 0x06u) throw Recomp.JumpError("FUN_020A6260", 0x020A6262u, jumpTarget); uint nextPC = ctx.R14; Recomp.IndirectJump(ctx, jumpTarget); Recomp.TailJump(ctx, nextPC, returnTarget); }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Keeps R0 in R4 across a call to FUN_020A8E5C and returns that same R0 to its caller,
        /// whatever the callee left in R0.
        /// </summary>
        public static void FUN_020A6268(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020A6268u);
            uint returnTarget = ctx.R14 & ~1u;
            // The single resume point is the return site of the one call. When it is pending, the
            // prologue and the call are skipped and execution continues at the epilogue.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x020A6270u))
            {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6260u, 4, true);
            Recomp.NoteBlock(ctx, 0x020A6268u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020A6268u);
            uint sp = ctx.R13;
            uint pStmdbBase = sp - 8u;
            M.Write32(pStmdbBase + 0u, ctx.R4);
            M.Write32(pStmdbBase + 4u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(pStmdbBase, 2, true);
            ctx.R13 = sp - 8;
            { uint lhs = ctx.R0, rhs = 0; uint res = lhs + rhs; ctx.N = (int)res < 0; ctx.Z = res == 0u; ctx.C = res < lhs; ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0; }
            ctx.R4 = ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A8E5Cu, true);
            ctx.R14 = 0x020A6271u;
            Recomp.PushActiveCall(0x020A6270u);
            Funcs.FUN_020A8E5C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A6270u)) return;
            }
            // One cycle beyond the fetch cost is charged for this block.
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020A6260u, 2, true);
            { uint lhs = ctx.R4, rhs = 0; uint res = lhs + rhs; ctx.N = (int)res < 0; ctx.Z = res == 0u; ctx.C = res < lhs; ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0; }
            // R0 gets the saved argument before R4 itself is restored from the frame; the reverse
            // order would lose it.
            ctx.R0 = ctx.R4;
            uint pLdm269 = ctx.R13;
            ctx.R4 = M.Read32(pLdm269 + 0u);
            uint loadPC = M.Read32(pLdm269 + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(pLdm269, 2, false);
            ctx.R13 = pLdm269 + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(loadPC, (loadPC & 1u) != 0u);
            // The guarded range is 0x020A626A..0x020A6273.
            if ((loadPC & ~1u) != returnTarget) { if (((loadPC & ~1u) - 0x020A626Au) < 0x0Au) throw Recomp.JumpError("FUN_020A6268", 0x020A6272u, loadPC); uint nextPC = ctx.R14; Recomp.IndirectJump(ctx, loadPC); Recomp.TailJump(ctx, nextPC, returnTarget); }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((loadPC & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Like FUN_020A6268, but it calls FUN_020A8E5C and then FUN_0205799C, each with the
        /// original R0, and returns that R0. R4 holds it across both calls, and either return site
        /// can be resumed.
        /// </summary>
        public static void FUN_020A6274(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020A6274u);
            uint returnTarget = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020A627Cu)) goto L0;
                if (Recomp.TakePendingResume(0x020A6282u)) goto L1;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6260u, 4, true);
            Recomp.NoteBlock(ctx, 0x020A6274u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020A6274u);
            uint sp = ctx.R13;
            uint pStmdbBase = sp - 8u;
            M.Write32(pStmdbBase + 0u, ctx.R4);
            M.Write32(pStmdbBase + 4u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(pStmdbBase, 2, true);
            ctx.R13 = sp - 8;
            { uint lhs = ctx.R0, rhs = 0; uint res = lhs + rhs; ctx.N = (int)res < 0; ctx.Z = res == 0u; ctx.C = res < lhs; ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0; }
            ctx.R4 = ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A8E5Cu, true);
            ctx.R14 = 0x020A627Du;
            Recomp.PushActiveCall(0x020A627Cu);
            Funcs.FUN_020A8E5C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A627Cu)) return;
L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6260u, 2, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6280u, 1, true);
            { uint lhs = ctx.R4, rhs = 0; uint res = lhs + rhs; ctx.N = (int)res < 0; ctx.Z = res == 0u; ctx.C = res < lhs; ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0; }
            // R0 is reloaded from R4 because the first callee can leave a different value in R0.
            ctx.R0 = ctx.R4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799Cu, true);
            ctx.R14 = 0x020A6283u;
            Recomp.PushActiveCall(0x020A6282u);
            Funcs.FUN_0205799C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A6282u)) return;
L1:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020A6280u, 2, true);
            { uint lhs = ctx.R4, rhs = 0; uint res = lhs + rhs; ctx.N = (int)res < 0; ctx.Z = res == 0u; ctx.C = res < lhs; ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0; }
            ctx.R0 = ctx.R4;
            uint pLdm285 = ctx.R13;
            ctx.R4 = M.Read32(pLdm285 + 0u);
            uint loadPC = M.Read32(pLdm285 + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(pLdm285, 2, false);
            ctx.R13 = pLdm285 + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(loadPC, (loadPC & 1u) != 0u);
            // 0x020A6276 plus 0x10 is 0x020A6286, so the guarded range is 0x020A6276..0x020A6285.
            if ((loadPC & ~1u) != returnTarget) { if (((loadPC & ~1u) - 0x020A6276u) < 0x10u) throw Recomp.JumpError("FUN_020A6274", 0x020A6284u, loadPC); uint nextPC = ctx.R14; Recomp.IndirectJump(ctx, loadPC); Recomp.TailJump(ctx, nextPC, returnTarget); }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((loadPC & 1u) << 5), 0xFF);
        }
    }
}
