/*
 * Emulates the guest Thumb routine at 0x020D80AC on a RecompContext and charges each step's cost
 * to the Scheduler cycle counter. It saves R3 and LR on the guest stack and reads the word at
 * offset 0x1c of the block at 0x0227B4C0, then picks a path by that word's value. A value of 1
 * returns at once and 2 calls FUN_020D7874. Values 4 to 6 set the word to 3 and dispatch through a
 * six-entry jump table indexed by the word at offset 0x50; any other value sets it to 3, calls
 * FUN_020D8060 and returns. Each path tests helper results in R0 and either returns directly or
 * calls FUN_020D8060 before the closing POP. Every call is bracketed by
 * PushActiveCall/PopActiveCall and every return point is a label, so a run stopped by an unwind
 * can re-enter partway through via the pending-resume checks at the top.
 */
using LibRecomp;
using LibRecomp.ARM9;
using RecompiledFuncs.ARM9;
using NTRModern.ARM9;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Works only on guest state held in ctx, guest memory and the shared Scheduler counters.
        /// The value of ctx.R14 on entry decides what counts as a normal return at each of the POPs
        /// below.
        /// </summary>
        public static void FUN_020D80AC(RecompContext ctx)
        {
            // Entry is reported before resume handling, so fresh calls and resumed calls are both
            // noted at the routine's own address.
            Recomp.NoteEntry(0x020D80AC);
            // The caller's return address with the Thumb bit cleared. Each POP compares its popped
            // address with this to tell a plain return from a jump elsewhere. For example, an
            // entry R14 of 0x020D0001 gives 0x020D0000.
            uint rootRet = ctx.R14 & ~1u;
            // When a resume is pending, each TakePendingResume call tests one address and the
            // first match jumps straight to that label. This skips the PUSH, so the POP reached
            // afterwards reads whatever frame is at ctx.R13 at that point.
            if (Recomp.HasPendingResume)
            {
                // Each address in this chain is the guest address of one label below. 0x020D80BE,
                // for instance, is the return point of the first BL. The list covers every call
                // return point and every branch target in the routine.
                if (Recomp.TakePendingResume(0x020D80BE)) goto L_0x020d80be;
                if (Recomp.TakePendingResume(0x020D80C6)) goto L_0x020d80c6;
                if (Recomp.TakePendingResume(0x020D80C8)) goto L_0x020d80c8;
                if (Recomp.TakePendingResume(0x020D80DC)) goto L_0x020d80dc;
                if (Recomp.TakePendingResume(0x020D80DE)) goto L_0x020d80de;
                if (Recomp.TakePendingResume(0x020D8102)) goto L_0x020d8102;
                if (Recomp.TakePendingResume(0x020D8106)) goto L_0x020d8106;
                if (Recomp.TakePendingResume(0x020D810A)) goto L_0x020d810a;
                if (Recomp.TakePendingResume(0x020D8112)) goto L_0x020d8112;
                if (Recomp.TakePendingResume(0x020D811A)) goto L_0x020d811a;
                if (Recomp.TakePendingResume(0x020D811C)) goto L_0x020d811c;
                if (Recomp.TakePendingResume(0x020D8120)) goto L_0x020d8120;
                if (Recomp.TakePendingResume(0x020D8126)) goto L_0x020d8126;
                if (Recomp.TakePendingResume(0x020D8128)) goto L_0x020d8128;
                if (Recomp.TakePendingResume(0x020D8130)) goto L_0x020d8130;
                if (Recomp.TakePendingResume(0x020D8132)) goto L_0x020d8132;
                if (Recomp.TakePendingResume(0x020D8138)) goto L_0x020d8138;
                if (Recomp.TakePendingResume(0x020D8140)) goto L_0x020d8140;
                if (Recomp.TakePendingResume(0x020D8142)) goto L_0x020d8142;
                if (Recomp.TakePendingResume(0x020D8146)) goto L_0x020d8146;
                if (Recomp.TakePendingResume(0x020D814E)) goto L_0x020d814e;
                if (Recomp.TakePendingResume(0x020D8150)) goto L_0x020d8150;
                if (Recomp.TakePendingResume(0x020D8156)) goto L_0x020d8156;
                if (Recomp.TakePendingResume(0x020D815E)) goto L_0x020d815e;
                if (Recomp.TakePendingResume(0x020D8162)) goto L_0x020d8162;
                if (Recomp.TakePendingResume(0x020D8166)) goto L_0x020d8166;
                if (Recomp.TakePendingResume(0x020D816E)) goto L_0x020d816e;
                if (Recomp.TakePendingResume(0x020D8170)) goto L_0x020d8170;
                if (Recomp.TakePendingResume(0x020D8172)) goto L_0x020d8172;
                if (Recomp.TakePendingResume(0x020D817A)) goto L_0x020d817a;
                if (Recomp.TakePendingResume(0x020D817C)) goto L_0x020d817c;
                if (Recomp.TakePendingResume(0x020D8182)) goto L_0x020d8182;
                if (Recomp.TakePendingResume(0x020D818A)) goto L_0x020d818a;
                if (Recomp.TakePendingResume(0x020D818C)) goto L_0x020d818c;
                if (Recomp.TakePendingResume(0x020D8190)) goto L_0x020d8190;
                if (Recomp.TakePendingResume(0x020D8198)) goto L_0x020d8198;
            }
            // Nothing was resumed, so the routine starts from the top. FetchCycles is given a
            // 0x20-aligned fetch base, 0x020D80A0 here, and a count. Later blocks pass their own
            // base and count in the same way, and they charge it only on the path that does not
            // branch.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D80A0, 5, true);
            // The block start is recorded, then pending scheduler events are handled once the
            // cycle counter has reached NextEvent, before any guest memory is touched.
            Recomp.NoteBlock(ctx, 0x020D80AC);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020D80AC);
            // PUSH {R3, R14}
            uint pushR14 = ctx.R13;
            // Full-descending push: R3 goes to the lower word and R14 to the word above it, which
            // is the order the POPs read them back. For example, SP 0x02380000 stores R3 at
            // 0x0237FFF8 and R14 at 0x0237FFFC.
            uint _pushAddr14 = pushR14 - 8;
            Memory.Write32(_pushAddr14, ctx.R3);
            Memory.Write32(_pushAddr14 + 4, ctx.R14);
            // Two consecutive words are written, so the sequential-access saving is subtracted
            // from the cycles already charged. The POPs make the same correction with false as the
            // last argument.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_pushAddr14, 2, true);
            // SP is lowered only after both stores. Every POP below restores it by adding 8.
            ctx.R13 = pushR14 - 8;
            // Charges the cost of reading the literal word at 0x020D819C. The constant it holds is
            // assigned directly on the next line instead of being read from memory.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D819C);
            // LDR R0, =0x0227B4C0
            ctx.R0 = 0x0227B4C0;
            // LDR R1, [R0, #0x1c]
            ctx.R1 = Loads.Word(ctx.R0 + 0x1c);
            {
                // CMP R1, #1 as an unsigned subtraction. Z is set when the values are equal and C
                // when there is no borrow (lhs >= rhs). N is bit 31 of the difference, and V is
                // set when the operands differ in sign and the result's sign differs from lhs. For
                // example, R1 = 0 gives 0xFFFFFFFF, so N is set and Z and C are clear.
                uint _cmp16_lhs = ctx.R1;
                uint _cmp16_rhs = 1;
                uint _cmp16_res = (_cmp16_lhs - _cmp16_rhs);
                ctx.N = (_cmp16_res & 0x80000000) != 0;
                ctx.Z = _cmp16_res == 0;
                ctx.C = _cmp16_lhs >= _cmp16_rhs;
                ctx.V = ((_cmp16_lhs ^ _cmp16_rhs) & (_cmp16_lhs ^ _cmp16_res) & 0x80000000) != 0;
            }
            // BEQ 0x020d8198
            if (ctx.Z)
            {
                // R1 == 1 goes straight to the final POP at 0x020D8198 and skips every helper
                // call, FUN_020D8060 included.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D8198, true);
                goto L_0x020d8198;
            }
            // On the path that does not branch, fetch cycles are charged here; the taken branch
            // above charged JumpCycles instead.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D80A0, 2, true);
            {
                // CMP R1, #2 uses the same flag rules. Every value other than 2 goes to the tests
                // for 6, 5 and 4 at 0x020D80C8.
                uint _cmp17_lhs = ctx.R1;
                uint _cmp17_rhs = 2u;
                uint _cmp17_res = (_cmp17_lhs - _cmp17_rhs);
                ctx.N = (_cmp17_res & 0x80000000) != 0;
                ctx.Z = _cmp17_res == 0;
                ctx.C = _cmp17_lhs >= _cmp17_rhs;
                ctx.V = ((_cmp17_lhs ^ _cmp17_rhs) & (_cmp17_lhs ^ _cmp17_res) & 0x80000000) != 0;
            }
            // BNE 0x020d80c8
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D80C8, true);
                goto L_0x020d80c8;
            }
            // R1 == 2: FUN_020D7874 is called and its R0 decides whether FUN_020D8060 also runs.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D80A0, 2, true);
            // BL 0x020d7874
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D7874, true);
            // The return address stored in LR has bit 0 set to mark Thumb state (0x020D80BF). The
            // active-call record and the resume label use the even address 0x020D80BE.
            ctx.R14 = 0x020d80bf;
            // PushActiveCall and PopActiveCall bracket the call, so the chain of active guest
            // calls is recorded if the callee starts an unwind.
            Recomp.PushActiveCall(0x020d80be);
            Funcs.FUN_020D7874(ctx);
            Recomp.PopActiveCall();
            // If an unwind is in progress after the callee, this routine returns at once unless
            // TryResumeAt accepts 0x020D80BE. In that case execution continues at the label below
            // as if the call had returned normally.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d80be)) return;
        // Besides the fall-through after the call, the pending-resume chain at the top can jump
        // here directly.
        L_0x020d80be: // bl return (from FUN_020D7874)
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D80A0, 1, true) + CPUTiming.FetchCycles(0x020D80C0, 1, true);
            // CMP R0, #0
            {
                // A nonzero R0 from FUN_020D7874 returns without further calls. Zero calls
                // FUN_020D8060 first and then returns.
                uint _cmp18_lhs = ctx.R0;
                uint _cmp18_rhs = 0u;
                uint _cmp18_res = (_cmp18_lhs - _cmp18_rhs);
                ctx.N = (_cmp18_res & 0x80000000) != 0;
                ctx.Z = _cmp18_res == 0;
                ctx.C = _cmp18_lhs >= _cmp18_rhs;
                ctx.V = ((_cmp18_lhs ^ _cmp18_rhs) & (_cmp18_lhs ^ _cmp18_res) & 0x80000000) != 0;
            }
            // BNE 0x020d8198
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D8198, true);
                goto L_0x020d8198;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D80C0, 2, true);
            // BL 0x020d8060
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D8060, true);
            // Same call pattern as above, with return point 0x020D80C6 and the Thumb-marked LR
            // 0x020D80C7.
            ctx.R14 = 0x020d80c7;
            Recomp.PushActiveCall(0x020d80c6);
            Funcs.FUN_020D8060(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d80c6)) return;
        L_0x020d80c6: // bl return (from FUN_020D8060)
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020D80C0, 1, true);
            // POP {R3, R14}
            uint _popAddr36 = ctx.R13;
            // POP {R3, R14}: R3 comes back from SP and the return address from SP+4, the reverse
            // of the entry PUSH. SP is then raised by 8.
            uint _popBase36 = _popAddr36;
            ctx.R3 = Memory.Read32(_popBase36);
            uint popR14 = Memory.Read32(_popBase36 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_popBase36, 2, false);
            ctx.R13 = _popAddr36 + 8;
            // The branch cost depends on whether the popped address has the Thumb bit set.
            Scheduler.Cycles += CPUTiming.JumpCycles(popR14, (popR14 & 1) != 0);
            // A popped address equal to rootRet (bit 0 ignored) is a plain return. Any other value
            // is treated as a branch target and resolved below.
            if ((popR14 & ~1u) != rootRet)
            {
                // A popped address that matches a label in this routine jumps to it, so a frame
                // rewritten to point back inside the routine continues here.
                switch (popR14 & ~1u)
                {
                    case 0x020d80c8: goto L_0x020d80c8;
                    case 0x020d80de: goto L_0x020d80de;
                    case 0x020d8102: goto L_0x020d8102;
                    case 0x020d8106: goto L_0x020d8106;
                    case 0x020d810a: goto L_0x020d810a;
                    case 0x020d811c: goto L_0x020d811c;
                    case 0x020d8126: goto L_0x020d8126;
                    case 0x020d8128: goto L_0x020d8128;
                    case 0x020d8132: goto L_0x020d8132;
                    case 0x020d8142: goto L_0x020d8142;
                    case 0x020d8150: goto L_0x020d8150;
                    case 0x020d815e: goto L_0x020d815e;
                    case 0x020d8162: goto L_0x020d8162;
                    case 0x020d8170: goto L_0x020d8170;
                    case 0x020d8172: goto L_0x020d8172;
                    case 0x020d817c: goto L_0x020d817c;
                    case 0x020d818c: goto L_0x020d818c;
                    case 0x020d8198: goto L_0x020d8198;
                }
                // Unsigned range test. A popped address from 0x020D80AE to 0x020D81A7 that is not
                // a label raises JumpError; addresses below 0x020D80AE wrap to large values and
                // pass the test. For example, 0x020D80B0 gives 2 and throws, while 0x020D81A8
                // gives 250 and goes on to IndirectJump.
                if ((popR14 & ~1u) - 0x020d80ae < 250)
                    throw Recomp.JumpError("FUN_020D80AC", 0x020d80c6, popR14);
                // An address outside this routine is run through IndirectJump. TailJump then gets
                // the LR captured just before that jump, together with rootRet.
                uint _savedLR68 = ctx.R14;
                Recomp.IndirectJump(ctx, popR14);
                Recomp.TailJump(ctx, _savedLR68, rootRet);
            }
            // Bit 5 of CPSR is the ARM Thumb state bit. Before returning, it is rebuilt from bit 0
            // of the popped return address and all other bits are kept.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (popR14 & 1u) << 5, 0xFF);
            // Normal return to the caller with R3 and SP restored. R0 holds whatever the last step
            // on this path left in it.
            return;
        // Reached when the status word is neither 1 nor 2. Values 6, 5 and 4 are tested in turn
        // and each goes to 0x020D80DE; any other value falls through.
        L_0x020d80c8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D80C0, 2, true);
            // The subtract acts as a compare. Only Z is updated, because the branch right after
            // reads only Z.
            uint _sub6 = ctx.R1 - 6;
            ctx.Z = _sub6 == 0;
            // BEQ 0x020d80de
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D80DE, true);
                goto L_0x020d80de;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D80C0, 2, true);
            uint _sub5 = ctx.R1 - 5;
            ctx.Z = _sub5 == 0;
            // BEQ 0x020d80de
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D80DE, true);
                goto L_0x020d80de;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D80C0, 2, true);
            {
                // This compare updates Z, C and V but not N, so N keeps the value set by an
                // earlier flag update.
                uint _cmp19_lhs = ctx.R1;
                uint _cmp19_rhs = 4;
                uint _cmp19_res = (_cmp19_lhs - _cmp19_rhs);
                ctx.Z = _cmp19_res == 0;
                ctx.C = _cmp19_lhs >= _cmp19_rhs;
                ctx.V = ((_cmp19_lhs ^ _cmp19_rhs) & (_cmp19_lhs ^ _cmp19_res) & 0x80000000) != 0;
            }
            // BEQ 0x020d80de
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D80DE, true);
                goto L_0x020d80de;
            }
            // R1 is not 1, 2, 4, 5 or 6 (for example 0, 3 or 7). The status word is set to 3,
            // FUN_020D8060 is called and the routine returns.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D80C0, 4, true);
            // MOV R1, #3
            ctx.N = (3 & 0x80000000) != 0;
            ctx.Z = 3 == 0;
            // When reached from the entry checks, R0 still holds 0x0227B4C0 from the first literal
            // load, so the store below writes offset 0x1c of that block.
            ctx.R1 = 3;
            // STR R1, [R0, #0x1c]
            Memory.Write32(ctx.R0 + 0x1c, ctx.R1);
            // BL 0x020d8060
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D8060, true);
            // Return point 0x020D80DC for the FUN_020D8060 call on the path that sets the status
            // word to 3.
            ctx.R14 = 0x020d80dd;
            Recomp.PushActiveCall(0x020d80dc);
            Funcs.FUN_020D8060(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d80dc)) return;
        // The unwind check above can also let execution continue here through TryResumeAt.
        L_0x020d80dc: // bl return (from FUN_020D8060)
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020D80C0, 1, true);
            // POP {R3, R14}
            uint _popAddr37 = ctx.R13;
            // Same POP and return-address dispatch as after the first FUN_020D8060 call. Only the
            // call-site address passed to JumpError differs.
            uint _popBase37 = _popAddr37;
            ctx.R3 = Memory.Read32(_popBase37);
            uint popR142 = Memory.Read32(_popBase37 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_popBase37, 2, false);
            ctx.R13 = _popAddr37 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(popR142, (popR142 & 1) != 0);
            if ((popR142 & ~1u) != rootRet)
            {
                switch (popR142 & ~1u)
                {
                    case 0x020d80c8: goto L_0x020d80c8;
                    case 0x020d80de: goto L_0x020d80de;
                    case 0x020d8102: goto L_0x020d8102;
                    case 0x020d8106: goto L_0x020d8106;
                    case 0x020d810a: goto L_0x020d810a;
                    case 0x020d811c: goto L_0x020d811c;
                    case 0x020d8126: goto L_0x020d8126;
                    case 0x020d8128: goto L_0x020d8128;
                    case 0x020d8132: goto L_0x020d8132;
                    case 0x020d8142: goto L_0x020d8142;
                    case 0x020d8150: goto L_0x020d8150;
                    case 0x020d815e: goto L_0x020d815e;
                    case 0x020d8162: goto L_0x020d8162;
                    case 0x020d8170: goto L_0x020d8170;
                    case 0x020d8172: goto L_0x020d8172;
                    case 0x020d817c: goto L_0x020d817c;
                    case 0x020d818c: goto L_0x020d818c;
                    case 0x020d8198: goto L_0x020d8198;
                }
                // The same 250-byte window starting at 0x020D80AE marks addresses inside this
                // routine that have no label.
                if ((popR142 & ~1u) - 0x020d80ae < 250)
                    throw Recomp.JumpError("FUN_020D80AC", 0x020d80dc, popR142);
                uint _savedLR69 = ctx.R14;
                Recomp.IndirectJump(ctx, popR142);
                Recomp.TailJump(ctx, _savedLR69, rootRet);
            }
            // CPSR bit 5 is rebuilt from bit 0 of the popped address before returning, as in the
            // first exit.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (popR142 & 1u) << 5, 0xFF);
            return;
        // Reached for status 4, 5 or 6. The block base is reloaded into R2 because R0 is reused,
        // the status word is set to 3, and the word at offset 0x50 selects a jump-table entry.
        L_0x020d80de:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D80C0, 1, true) + CPUTiming.FetchCycles(0x020D80E0, 5, true);
            // Cost of reading the literal at 0x020D819C; the constant is again assigned directly.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D819C);
            // LDR R2, =0x0227B4C0
            ctx.R2 = 0x0227B4C0;
            // MOV R0, #3
            ctx.R0 = 3;
            // STR R0, [R2, #0x1c]
            Memory.Write32(ctx.R2 + 0x1c, ctx.R0);
            // LDR R1, [R2, #0x50]
            ctx.R1 = Loads.Word(ctx.R2 + 0x50);
            {
                // Unsigned compare of the index against 5. BHI is taken when C is set and Z is
                // clear, that is when R1 > 5. Values of 6 and up, including those with bit 31 set,
                // therefore return without any call.
                uint _cmp20_lhs = ctx.R1;
                uint _cmp20_rhs = 5;
                uint _cmp20_res = (_cmp20_lhs - _cmp20_rhs);
                ctx.N = (_cmp20_res & 0x80000000) != 0;
                ctx.Z = _cmp20_res == 0;
                ctx.C = _cmp20_lhs >= _cmp20_rhs;
                ctx.V = ((_cmp20_lhs ^ _cmp20_rhs) & (_cmp20_lhs ^ _cmp20_res) & 0x80000000) != 0;
            }
            // BHI 0x020d8198
            if (ctx.C && !ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D8198, true);
                goto L_0x020d8198;
            }
            // Only indexes 0 to 5 reach the table read.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D80E0, 6, true);
            // ADD R1, R1, R1
            {
                // ADD R1, R1, R1 doubles the index into a halfword offset. Only V is updated by
                // this add.
                uint _addean38_op1 = ctx.R1;
                uint _addean38_op2 = ctx.R1;
                uint _addean38_res = _addean38_op1 + _addean38_op2;
                ctx.V = ((_addean38_op1 ^ _addean38_res) & (_addean38_op2 ^ _addean38_res) & 0x80000000) != 0;
                ctx.R1 = _addean38_res;
            }
            // Adds the base 0x020D80F0. With the +6 in the load, entry i is read from 0x020D80F6 +
            // 2*i, so index 0 reads 0x020D80F6 and index 5 reads 0x020D8100.
            ctx.R1 = ctx.R1 + 0x020D80F0u;
            // LDRH R1, [R1, #6]
            ctx.R1 = Loads.Halfword(ctx.R1 + 0x6);
            // LSL R1, R1, #0x10
            ctx.R1 = ctx.R1 << 0x10;
            // ASR R1, R1, #0x10
            uint _asrResult39 = (uint)((int)ctx.R1 >> 0x10);
            // LSL #16 followed by ASR #16 sign-extends the halfword, so an entry with bit 15 set
            // gives a negative offset. C is bit 15 of the shifted value, which the LSL has just
            // cleared, so it comes out false.
            ctx.N = (_asrResult39 & 0x80000000) != 0;
            ctx.Z = _asrResult39 == 0;
            ctx.C = (ctx.R1 & 0x8000) != 0;
            ctx.R1 = _asrResult39;
            // The target is 0x020D80F8 plus the signed offset. For example, an entry of 0x000A
            // would give 0x020D8102.
            uint _jt45 = 0x020D80F8u + ctx.R1;
            Scheduler.Cycles += CPUTiming.JumpCycles(_jt45, true);
            // Bit 0 of the target is ignored when matching, and only these six labels are
            // accepted.
            switch (_jt45 & ~1u)
            {
                case 0x020d8102: goto L_0x020d8102;
                case 0x020d8132: goto L_0x020d8132;
                case 0x020d8142: goto L_0x020d8142;
                case 0x020d8150: goto L_0x020d8150;
                case 0x020d817c: goto L_0x020d817c;
                case 0x020d818c: goto L_0x020d818c;
            }
            // Any other computed target throws, with 0x020D80F4 as the dispatch address.
            throw Recomp.SwitchError("FUN_020D80AC", 0x020d80f4, _jt45);
        // When reached through the jump table, R0 still holds 3 from the status store, so this CMP
        // R0, #6 does not branch and control falls into 0x020D8106.
        L_0x020d8102:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D8100, 2, true);
            // CMP R0, #6
            {
                uint _cmp21_lhs = ctx.R0;
                uint _cmp21_rhs = 6;
                uint _cmp21_res = (_cmp21_lhs - _cmp21_rhs);
                ctx.N = (_cmp21_res & 0x80000000) != 0;
                ctx.Z = _cmp21_res == 0;
                ctx.C = _cmp21_lhs >= _cmp21_rhs;
                ctx.V = ((_cmp21_lhs ^ _cmp21_rhs) & (_cmp21_lhs ^ _cmp21_res) & 0x80000000) != 0;
            }
            // BEQ 0x020d810a
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D810A, true);
                goto L_0x020d810a;
            }
        // Entered by fall-through and by the branches back from 0x020D811A and 0x020D8120, so
        // block entry is noted and events are handled on each arrival. R0 = 0 here leads, at
        // 0x020D8128, to a FUN_020D8060 call before returning.
        L_0x020d8106:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D8100, 2, true);
            Recomp.NoteBlock(ctx, 0x020D8106);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020D8106);
            // MOV R0, #0
            ctx.R0 = 0;
            // B 0x020d8128
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D8128, true);
            goto L_0x020d8128;
        // The status word receives R0, which is 6 on the branch from the CMP above. FUN_0200C3C4
        // is then called with R0 = 0x0227C240.
        L_0x020d810a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D8100, 4, true);
            // STR R0, [R2, #0x1c]
            Memory.Write32(ctx.R2 + 0x1c, ctx.R0);
            // Cost of the literal read at 0x020D81A0; the constant 0x0227C240 is assigned
            // directly.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D81A0);
            // LDR R0, =0x0227C240
            ctx.R0 = 0x0227C240;
            // BL 0x0200c3c4
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200C3C4, true);
            ctx.R14 = 0x020d8113;
            Recomp.PushActiveCall(0x020d8112);
            Funcs.FUN_0200C3C4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d8112)) return;
        // A zero result moves on to FUN_020D7B7C at 0x020D811C. A nonzero result calls
        // FUN_020D71AC and then takes the R0 = 0 path at 0x020D8106.
        L_0x020d8112: // bl return (from FUN_0200C3C4)
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D8100, 2, true);
            // CMP R0, #0
            {
                uint _cmp22_lhs = ctx.R0;
                uint _cmp22_rhs = 0u;
                uint _cmp22_res = (_cmp22_lhs - _cmp22_rhs);
                ctx.N = (_cmp22_res & 0x80000000) != 0;
                ctx.Z = _cmp22_res == 0;
                ctx.C = _cmp22_lhs >= _cmp22_rhs;
                ctx.V = ((_cmp22_lhs ^ _cmp22_rhs) & (_cmp22_lhs ^ _cmp22_res) & 0x80000000) != 0;
            }
            // BEQ 0x020d811c
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D811C, true);
                goto L_0x020d811c;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D8100, 2, true);
            // BL 0x020d71ac
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D71AC, true);
            ctx.R14 = 0x020d811b;
            Recomp.PushActiveCall(0x020d811a);
            Funcs.FUN_020D71AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d811a)) return;
        // After FUN_020D71AC, control always branches back to 0x020D8106, so this path ends with
        // FUN_020D8060 being called.
        L_0x020d811a: // bl return (from FUN_020D71AC)
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D8100, 1, true);
            // B 0x020d8106
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D8106, true);
            goto L_0x020d8106;
        // FUN_020D7B7C decides the result flag. Nonzero sets R0 = 1; zero goes back to 0x020D8106,
        // which sets R0 = 0.
        L_0x020d811c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D8100, 2, true);
            // BL 0x020d7b7c
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D7B7C, true);
            ctx.R14 = 0x020d8121;
            Recomp.PushActiveCall(0x020d8120);
            Funcs.FUN_020D7B7C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d8120)) return;
        L_0x020d8120: // bl return (from FUN_020D7B7C)
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D8120, 2, true);
            // Only Z is updated, taken straight from R0, because the BNE that follows reads
            // nothing else.
            ctx.Z = ctx.R0 == 0;
            // BNE 0x020d8126
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D8126, true);
                goto L_0x020d8126;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D8120, 1, true);
            // B 0x020d8106
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D8106, true);
            goto L_0x020d8106;
        // Result flag 1: the routine will return without calling FUN_020D8060.
        L_0x020d8126:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D8120, 1, true);
            // MOV R0, #1
            ctx.R0 = 1;
        // Joins the paths that set the result flag. R0 == 1 returns at once through 0x020D8198,
        // and R0 == 0 calls FUN_020D8060 and then returns. For example, if FUN_0200C3C4 returns 0
        // and FUN_020D7B7C returns 5, R0 becomes 1 and FUN_020D8060 is not called.
        L_0x020d8128:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D8120, 2, true);
            {
                uint _cmp23_lhs = ctx.R0;
                uint _cmp23_rhs = 0u;
                uint _cmp23_res = (_cmp23_lhs - _cmp23_rhs);
                ctx.N = (_cmp23_res & 0x80000000) != 0;
                ctx.Z = _cmp23_res == 0;
                ctx.C = _cmp23_lhs >= _cmp23_rhs;
                ctx.V = ((_cmp23_lhs ^ _cmp23_rhs) & (_cmp23_lhs ^ _cmp23_res) & 0x80000000) != 0;
            }
            // BNE 0x020d8198
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D8198, true);
                goto L_0x020d8198;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D8120, 2, true);
            // BL 0x020d8060
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D8060, true);
            ctx.R14 = 0x020d8131;
            Recomp.PushActiveCall(0x020d8130);
            Funcs.FUN_020D8060(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d8130)) return;
        // Return point 0x020D8130 of the FUN_020D8060 call made when the result flag is 0.
        L_0x020d8130: // bl return (from FUN_020D8060)
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020D8120, 1, true);
            // POP {R3, R14}
            uint _popAddr40 = ctx.R13;
            // Same POP and dispatch again; a popped rootRet ends the routine here.
            uint _popBase40 = _popAddr40;
            ctx.R3 = Memory.Read32(_popBase40);
            uint popR143 = Memory.Read32(_popBase40 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_popBase40, 2, false);
            ctx.R13 = _popAddr40 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(popR143, (popR143 & 1) != 0);
            if ((popR143 & ~1u) != rootRet)
            {
                switch (popR143 & ~1u)
                {
                    case 0x020d80c8: goto L_0x020d80c8;
                    case 0x020d80de: goto L_0x020d80de;
                    case 0x020d8102: goto L_0x020d8102;
                    case 0x020d8106: goto L_0x020d8106;
                    case 0x020d810a: goto L_0x020d810a;
                    case 0x020d811c: goto L_0x020d811c;
                    case 0x020d8126: goto L_0x020d8126;
                    case 0x020d8128: goto L_0x020d8128;
                    case 0x020d8132: goto L_0x020d8132;
                    case 0x020d8142: goto L_0x020d8142;
                    case 0x020d8150: goto L_0x020d8150;
                    case 0x020d815e: goto L_0x020d815e;
                    case 0x020d8162: goto L_0x020d8162;
                    case 0x020d8170: goto L_0x020d8170;
                    case 0x020d8172: goto L_0x020d8172;
                    case 0x020d817c: goto L_0x020d817c;
                    case 0x020d818c: goto L_0x020d818c;
                    case 0x020d8198: goto L_0x020d8198;
                }
                if ((popR143 & ~1u) - 0x020d80ae < 250)
                    throw Recomp.JumpError("FUN_020D80AC", 0x020d8130, popR143);
                uint _savedLR70 = ctx.R14;
                Recomp.IndirectJump(ctx, popR143);
                Recomp.TailJump(ctx, _savedLR70, rootRet);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (popR143 & 1u) << 5, 0xFF);
            return;
        // Jump-table target. FUN_0200BD64 is called with R0 = 0x0227CA60. A nonzero result calls
        // FUN_020D8060 and returns; zero falls through to the FUN_020D7B7C test at 0x020D8142.
        L_0x020d8132:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D8120, 3, true);
            // Cost of the literal read at 0x020D81A4; the constant 0x0227CA60 is assigned
            // directly.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D81A4);
            // LDR R0, =0x0227CA60
            ctx.R0 = 0x0227CA60;
            // BL 0x0200bd64
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200BD64, true);
            ctx.R14 = 0x020d8139;
            Recomp.PushActiveCall(0x020d8138);
            Funcs.FUN_0200BD64(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d8138)) return;
        L_0x020d8138: // bl return (from FUN_0200BD64)
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D8120, 2, true);
            // CMP R0, #0
            {
                uint _cmp24_lhs = ctx.R0;
                uint _cmp24_rhs = 0u;
                uint _cmp24_res = (_cmp24_lhs - _cmp24_rhs);
                ctx.N = (_cmp24_res & 0x80000000) != 0;
                ctx.Z = _cmp24_res == 0;
                ctx.C = _cmp24_lhs >= _cmp24_rhs;
                ctx.V = ((_cmp24_lhs ^ _cmp24_rhs) & (_cmp24_lhs ^ _cmp24_res) & 0x80000000) != 0;
            }
            // BEQ 0x020d8142
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D8142, true);
                goto L_0x020d8142;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D8120, 2, true);
            // BL 0x020d8060
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D8060, true);
            ctx.R14 = 0x020d8141;
            Recomp.PushActiveCall(0x020d8140);
            Funcs.FUN_020D8060(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d8140)) return;
        // Return point of the FUN_020D8060 call made when FUN_0200BD64 returned nonzero.
        L_0x020d8140: // bl return (from FUN_020D8060)
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020D8140, 1, true);
            // POP {R3, R14}
            uint _popAddr41 = ctx.R13;
            // POP and dispatch as before, with 0x020D8140 given as the call site if the popped
            // address is rejected.
            uint _popBase41 = _popAddr41;
            ctx.R3 = Memory.Read32(_popBase41);
            uint popR144 = Memory.Read32(_popBase41 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_popBase41, 2, false);
            ctx.R13 = _popAddr41 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(popR144, (popR144 & 1) != 0);
            if ((popR144 & ~1u) != rootRet)
            {
                switch (popR144 & ~1u)
                {
                    case 0x020d80c8: goto L_0x020d80c8;
                    case 0x020d80de: goto L_0x020d80de;
                    case 0x020d8102: goto L_0x020d8102;
                    case 0x020d8106: goto L_0x020d8106;
                    case 0x020d810a: goto L_0x020d810a;
                    case 0x020d811c: goto L_0x020d811c;
                    case 0x020d8126: goto L_0x020d8126;
                    case 0x020d8128: goto L_0x020d8128;
                    case 0x020d8132: goto L_0x020d8132;
                    case 0x020d8142: goto L_0x020d8142;
                    case 0x020d8150: goto L_0x020d8150;
                    case 0x020d815e: goto L_0x020d815e;
                    case 0x020d8162: goto L_0x020d8162;
                    case 0x020d8170: goto L_0x020d8170;
                    case 0x020d8172: goto L_0x020d8172;
                    case 0x020d817c: goto L_0x020d817c;
                    case 0x020d818c: goto L_0x020d818c;
                    case 0x020d8198: goto L_0x020d8198;
                }
                if ((popR144 & ~1u) - 0x020d80ae < 250)
                    throw Recomp.JumpError("FUN_020D80AC", 0x020d8140, popR144);
                uint _savedLR71 = ctx.R14;
                Recomp.IndirectJump(ctx, popR144);
                Recomp.TailJump(ctx, _savedLR71, rootRet);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (popR144 & 1u) << 5, 0xFF);
            return;
        // Also a jump-table target. A nonzero FUN_020D7B7C result returns at once; zero calls
        // FUN_020D8060 first.
        L_0x020d8142:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D8140, 2, true);
            // BL 0x020d7b7c
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D7B7C, true);
            ctx.R14 = 0x020d8147;
            Recomp.PushActiveCall(0x020d8146);
            Funcs.FUN_020D7B7C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d8146)) return;
        L_0x020d8146: // bl return (from FUN_020D7B7C)
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D8140, 2, true);
            {
                uint _cmp25_lhs = ctx.R0;
                uint _cmp25_rhs = 0u;
                uint _cmp25_res = (_cmp25_lhs - _cmp25_rhs);
                ctx.N = (_cmp25_res & 0x80000000) != 0;
                ctx.Z = _cmp25_res == 0;
                ctx.C = _cmp25_lhs >= _cmp25_rhs;
                ctx.V = ((_cmp25_lhs ^ _cmp25_rhs) & (_cmp25_lhs ^ _cmp25_res) & 0x80000000) != 0;
            }
            // BNE 0x020d8198
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D8198, true);
                goto L_0x020d8198;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D8140, 2, true);
            // BL 0x020d8060
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D8060, true);
            ctx.R14 = 0x020d814f;
            Recomp.PushActiveCall(0x020d814e);
            Funcs.FUN_020D8060(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d814e)) return;
        // Return point of the FUN_020D8060 call made when FUN_020D7B7C returned zero.
        L_0x020d814e: // bl return (from FUN_020D8060)
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020D8140, 1, true);
            // POP {R3, R14}
            uint _popAddr42 = ctx.R13;
            // POP and dispatch as before; R3 and SP are restored from the frame pushed at entry.
            uint _popBase42 = _popAddr42;
            ctx.R3 = Memory.Read32(_popBase42);
            uint popR145 = Memory.Read32(_popBase42 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_popBase42, 2, false);
            ctx.R13 = _popAddr42 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(popR145, (popR145 & 1) != 0);
            if ((popR145 & ~1u) != rootRet)
            {
                switch (popR145 & ~1u)
                {
                    case 0x020d80c8: goto L_0x020d80c8;
                    case 0x020d80de: goto L_0x020d80de;
                    case 0x020d8102: goto L_0x020d8102;
                    case 0x020d8106: goto L_0x020d8106;
                    case 0x020d810a: goto L_0x020d810a;
                    case 0x020d811c: goto L_0x020d811c;
                    case 0x020d8126: goto L_0x020d8126;
                    case 0x020d8128: goto L_0x020d8128;
                    case 0x020d8132: goto L_0x020d8132;
                    case 0x020d8142: goto L_0x020d8142;
                    case 0x020d8150: goto L_0x020d8150;
                    case 0x020d815e: goto L_0x020d815e;
                    case 0x020d8162: goto L_0x020d8162;
                    case 0x020d8170: goto L_0x020d8170;
                    case 0x020d8172: goto L_0x020d8172;
                    case 0x020d817c: goto L_0x020d817c;
                    case 0x020d818c: goto L_0x020d818c;
                    case 0x020d8198: goto L_0x020d8198;
                }
                if ((popR145 & ~1u) - 0x020d80ae < 250)
                    throw Recomp.JumpError("FUN_020D80AC", 0x020d814e, popR145);
                uint _savedLR72 = ctx.R14;
                Recomp.IndirectJump(ctx, popR145);
                Recomp.TailJump(ctx, _savedLR72, rootRet);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (popR145 & 1u) << 5, 0xFF);
            return;
        // Jump-table target laid out like 0x020D810A, but without the status-word store and with
        // FUN_020D7574 in place of FUN_020D7B7C.
        L_0x020d8150:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D8140, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D81A0);
            // LDR R0, =0x0227C240
            ctx.R0 = 0x0227C240;
            // BL 0x0200c3c4
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200C3C4, true);
            ctx.R14 = 0x020d8157;
            Recomp.PushActiveCall(0x020d8156);
            Funcs.FUN_0200C3C4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d8156)) return;
        // A zero result goes to FUN_020D7574 at 0x020D8162. A nonzero result calls FUN_020D71AC
        // and then sets R0 = 0 at 0x020D815E.
        L_0x020d8156: // bl return (from FUN_0200C3C4)
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D8140, 2, true);
            // CMP R0, #0
            {
                uint _cmp27_lhs = ctx.R0;
                uint _cmp27_rhs = 0u;
                uint _cmp27_res = (_cmp27_lhs - _cmp27_rhs);
                ctx.N = (_cmp27_res & 0x80000000) != 0;
                ctx.Z = _cmp27_res == 0;
                ctx.C = _cmp27_lhs >= _cmp27_rhs;
                ctx.V = ((_cmp27_lhs ^ _cmp27_rhs) & (_cmp27_lhs ^ _cmp27_res) & 0x80000000) != 0;
            }
            // BEQ 0x020d8162
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D8162, true);
                goto L_0x020d8162;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D8140, 2, true);
            // BL 0x020d71ac
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D71AC, true);
            ctx.R14 = 0x020d815f;
            Recomp.PushActiveCall(0x020d815e);
            Funcs.FUN_020D71AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d815e)) return;
        // Reached after FUN_020D71AC and by the branch back from 0x020D816E, so block entry is
        // noted and events are checked again here. R0 = 0 forces a FUN_020D8060 call at
        // 0x020D8172.
        L_0x020d815e: // bl return (from FUN_020D71AC)
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D8140, 1, true) + CPUTiming.FetchCycles(0x020D8160, 1, true);
            Recomp.NoteBlock(ctx, 0x020D815E);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020D815E);
            // MOV R0, #0
            ctx.R0 = 0;
            // B 0x020d8172
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D8172, true);
            goto L_0x020d8172;
        // FUN_020D7574 decides the flag. Nonzero goes to 0x020D8170 and sets R0 = 1. Zero calls
        // FUN_020D8060 and then returns to 0x020D815E, which calls FUN_020D8060 a second time
        // through 0x020D8172 before the POP.
        L_0x020d8162:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D8160, 2, true);
            // BL 0x020d7574
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D7574, true);
            ctx.R14 = 0x020d8167;
            Recomp.PushActiveCall(0x020d8166);
            Funcs.FUN_020D7574(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d8166)) return;
        L_0x020d8166: // bl return (from FUN_020D7574)
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D8160, 2, true);
            // CMP R0, #0
            {
                uint _cmp28_lhs = ctx.R0;
                uint _cmp28_rhs = 0u;
                uint _cmp28_res = (_cmp28_lhs - _cmp28_rhs);
                ctx.N = (_cmp28_res & 0x80000000) != 0;
                ctx.Z = _cmp28_res == 0;
                ctx.C = _cmp28_lhs >= _cmp28_rhs;
                ctx.V = ((_cmp28_lhs ^ _cmp28_rhs) & (_cmp28_lhs ^ _cmp28_res) & 0x80000000) != 0;
            }
            // BNE 0x020d8170
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D8170, true);
                goto L_0x020d8170;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D8160, 2, true);
            // BL 0x020d8060
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D8060, true);
            ctx.R14 = 0x020d816f;
            Recomp.PushActiveCall(0x020d816e);
            Funcs.FUN_020D8060(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d816e)) return;
        // After the FUN_020D8060 call with return point 0x020D816E, control branches back to
        // 0x020D815E instead of returning.
        L_0x020d816e: // bl return (from FUN_020D8060)
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D8160, 1, true);
            // B 0x020d815e
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D815E, true);
            goto L_0x020d815e;
        // Result flag 1, as at 0x020D8126.
        L_0x020d8170:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D8160, 1, true);
            // MOV R0, #1
            ctx.R0 = 1;
        // Same test as at 0x020D8128: a nonzero R0 returns directly, and zero calls FUN_020D8060
        // first.
        L_0x020d8172:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D8160, 2, true);
            // CMP R0, #0
            {
                uint _cmp29_lhs = ctx.R0;
                uint _cmp29_rhs = 0u;
                uint _cmp29_res = (_cmp29_lhs - _cmp29_rhs);
                ctx.N = (_cmp29_res & 0x80000000) != 0;
                ctx.Z = _cmp29_res == 0;
                ctx.C = _cmp29_lhs >= _cmp29_rhs;
                ctx.V = ((_cmp29_lhs ^ _cmp29_rhs) & (_cmp29_lhs ^ _cmp29_res) & 0x80000000) != 0;
            }
            // BNE 0x020d8198
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D8198, true);
                goto L_0x020d8198;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D8160, 2, true);
            // BL 0x020d8060
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D8060, true);
            ctx.R14 = 0x020d817b;
            Recomp.PushActiveCall(0x020d817a);
            Funcs.FUN_020D8060(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d817a)) return;
        // Return point of the FUN_020D8060 call made when the flag at 0x020D8172 is 0.
        L_0x020d817a: // bl return (from FUN_020D8060)
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020D8160, 1, true);
            // POP {R3, R14}
            uint _popAddr61 = ctx.R13;
            // POP and dispatch as before, with 0x020D817A given as the call site to JumpError.
            uint _popBase61 = _popAddr61;
            ctx.R3 = Memory.Read32(_popBase61);
            uint popR1413 = Memory.Read32(_popBase61 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_popBase61, 2, false);
            ctx.R13 = _popAddr61 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(popR1413, (popR1413 & 1) != 0);
            if ((popR1413 & ~1u) != rootRet)
            {
                switch (popR1413 & ~1u)
                {
                    case 0x020d80c8: goto L_0x020d80c8;
                    case 0x020d80de: goto L_0x020d80de;
                    case 0x020d8102: goto L_0x020d8102;
                    case 0x020d8106: goto L_0x020d8106;
                    case 0x020d810a: goto L_0x020d810a;
                    case 0x020d811c: goto L_0x020d811c;
                    case 0x020d8126: goto L_0x020d8126;
                    case 0x020d8128: goto L_0x020d8128;
                    case 0x020d8132: goto L_0x020d8132;
                    case 0x020d8142: goto L_0x020d8142;
                    case 0x020d8150: goto L_0x020d8150;
                    case 0x020d815e: goto L_0x020d815e;
                    case 0x020d8162: goto L_0x020d8162;
                    case 0x020d8170: goto L_0x020d8170;
                    case 0x020d8172: goto L_0x020d8172;
                    case 0x020d817c: goto L_0x020d817c;
                    case 0x020d818c: goto L_0x020d818c;
                    case 0x020d8198: goto L_0x020d8198;
                }
                if ((popR1413 & ~1u) - 0x020d80ae < 250)
                    throw Recomp.JumpError("FUN_020D80AC", 0x020d817a, popR1413);
                uint _savedLR130 = ctx.R14;
                Recomp.IndirectJump(ctx, popR1413);
                Recomp.TailJump(ctx, _savedLR130, rootRet);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (popR1413 & 1u) << 5, 0xFF);
            return;
        // Jump-table target laid out like 0x020D8132, with FUN_020D7574 at 0x020D818C in place of
        // FUN_020D7B7C.
        L_0x020d817c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D8160, 2, true) + CPUTiming.FetchCycles(0x020D8180, 1, true);
            // Cost of the literal read at 0x020D81A4; R0 gets 0x0227CA60 directly.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D81A4);
            // LDR R0, =0x0227CA60
            ctx.R0 = 0x0227CA60;
            // BL 0x0200bd64
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200BD64, true);
            ctx.R14 = 0x020d8183;
            Recomp.PushActiveCall(0x020d8182);
            Funcs.FUN_0200BD64(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d8182)) return;
        // Zero goes to FUN_020D7574 at 0x020D818C; nonzero calls FUN_020D8060 and returns.
        L_0x020d8182: // bl return (from FUN_0200BD64)
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D8180, 2, true);
            // CMP R0, #0
            {
                uint _cmp60_lhs = ctx.R0;
                uint _cmp60_rhs = 0u;
                uint _cmp60_res = (_cmp60_lhs - _cmp60_rhs);
                ctx.N = (_cmp60_res & 0x80000000) != 0;
                ctx.Z = _cmp60_res == 0;
                ctx.C = _cmp60_lhs >= _cmp60_rhs;
                ctx.V = ((_cmp60_lhs ^ _cmp60_rhs) & (_cmp60_lhs ^ _cmp60_res) & 0x80000000) != 0;
            }
            // BEQ 0x020d818c
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D818C, true);
                goto L_0x020d818c;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D8180, 2, true);
            // BL 0x020d8060
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D8060, true);
            ctx.R14 = 0x020d818b;
            Recomp.PushActiveCall(0x020d818a);
            Funcs.FUN_020D8060(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d818a)) return;
        // Return point of the FUN_020D8060 call made when FUN_0200BD64 returned nonzero on this
        // path.
        L_0x020d818a: // bl return (from FUN_020D8060)
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020D8180, 1, true);
            // POP {R3, R14}
            uint _popAddr62 = ctx.R13;
            // POP and dispatch as before.
            uint _popBase62 = _popAddr62;
            ctx.R3 = Memory.Read32(_popBase62);
            uint popR1414 = Memory.Read32(_popBase62 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_popBase62, 2, false);
            ctx.R13 = _popAddr62 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(popR1414, (popR1414 & 1) != 0);
            if ((popR1414 & ~1u) != rootRet)
            {
                switch (popR1414 & ~1u)
                {
                    case 0x020d80c8: goto L_0x020d80c8;
                    case 0x020d80de: goto L_0x020d80de;
                    case 0x020d8102: goto L_0x020d8102;
                    case 0x020d8106: goto L_0x020d8106;
                    case 0x020d810a: goto L_0x020d810a;
                    case 0x020d811c: goto L_0x020d811c;
                    case 0x020d8126: goto L_0x020d8126;
                    case 0x020d8128: goto L_0x020d8128;
                    case 0x020d8132: goto L_0x020d8132;
                    case 0x020d8142: goto L_0x020d8142;
                    case 0x020d8150: goto L_0x020d8150;
                    case 0x020d815e: goto L_0x020d815e;
                    case 0x020d8162: goto L_0x020d8162;
                    case 0x020d8170: goto L_0x020d8170;
                    case 0x020d8172: goto L_0x020d8172;
                    case 0x020d817c: goto L_0x020d817c;
                    case 0x020d818c: goto L_0x020d818c;
                    case 0x020d8198: goto L_0x020d8198;
                }
                if ((popR1414 & ~1u) - 0x020d80ae < 250)
                    throw Recomp.JumpError("FUN_020D80AC", 0x020d818a, popR1414);
                uint _savedLR131 = ctx.R14;
                Recomp.IndirectJump(ctx, popR1414);
                Recomp.TailJump(ctx, _savedLR131, rootRet);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (popR1414 & 1u) << 5, 0xFF);
            return;
        // A nonzero FUN_020D7574 result returns at once; zero calls FUN_020D8060 first.
        L_0x020d818c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D8180, 2, true);
            // BL 0x020d7574
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D7574, true);
            ctx.R14 = 0x020d8191;
            Recomp.PushActiveCall(0x020d8190);
            Funcs.FUN_020D7574(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d8190)) return;
        L_0x020d8190: // bl return (from FUN_020D7574)
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D8180, 2, true);
            // CMP R0, #0
            {
                uint _cmp67_lhs = ctx.R0;
                uint _cmp67_rhs = 0u;
                uint _cmp67_res = (_cmp67_lhs - _cmp67_rhs);
                ctx.N = (_cmp67_res & 0x80000000) != 0;
                ctx.Z = _cmp67_res == 0;
                ctx.C = _cmp67_lhs >= _cmp67_rhs;
                ctx.V = ((_cmp67_lhs ^ _cmp67_rhs) & (_cmp67_lhs ^ _cmp67_res) & 0x80000000) != 0;
            }
            // BNE 0x020d8198
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D8198, true);
                goto L_0x020d8198;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D8180, 2, true);
            // BL 0x020d8060
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D8060, true);
            // This call's return point is 0x020D8198, which is also the shared exit label.
            ctx.R14 = 0x020d8199;
            Recomp.PushActiveCall(0x020d8198);
            Funcs.FUN_020D8060(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d8198)) return;
        // Shared exit. Besides being the return point of the call above, it is the target of each
        // branch that skips FUN_020D8060: status 1, a table index above 5, and each nonzero helper
        // result or result flag.
        L_0x020d8198: // bl return (from FUN_020D8060)
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020D8180, 1, true);
            // POP {R3, R14}
            uint _popAddr131 = ctx.R13;
            // The final POP restores R3 and SP and reads the return address from SP+4, just as the
            // other exits do.
            uint _popBase131 = _popAddr131;
            ctx.R3 = Memory.Read32(_popBase131);
            uint popR1494 = Memory.Read32(_popBase131 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_popBase131, 2, false);
            ctx.R13 = _popAddr131 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(popR1494, (popR1494 & 1) != 0);
            if ((popR1494 & ~1u) != rootRet)
            {
                switch (popR1494 & ~1u)
                {
                    case 0x020d80c8: goto L_0x020d80c8;
                    case 0x020d80de: goto L_0x020d80de;
                    case 0x020d8102: goto L_0x020d8102;
                    case 0x020d8106: goto L_0x020d8106;
                    case 0x020d810a: goto L_0x020d810a;
                    case 0x020d811c: goto L_0x020d811c;
                    case 0x020d8126: goto L_0x020d8126;
                    case 0x020d8128: goto L_0x020d8128;
                    case 0x020d8132: goto L_0x020d8132;
                    case 0x020d8142: goto L_0x020d8142;
                    case 0x020d8150: goto L_0x020d8150;
                    case 0x020d815e: goto L_0x020d815e;
                    case 0x020d8162: goto L_0x020d8162;
                    case 0x020d8170: goto L_0x020d8170;
                    case 0x020d8172: goto L_0x020d8172;
                    case 0x020d817c: goto L_0x020d817c;
                    case 0x020d818c: goto L_0x020d818c;
                    case 0x020d8198: goto L_0x020d8198;
                }
                // An unmatched popped address inside the 0x020D80AE to 0x020D81A7 window throws
                // with call site 0x020D8198; addresses outside it go to IndirectJump.
                if ((popR1494 & ~1u) - 0x020d80ae < 250)
                    throw Recomp.JumpError("FUN_020D80AC", 0x020d8198, popR1494);
                uint _savedLR204 = ctx.R14;
                Recomp.IndirectJump(ctx, popR1494);
                Recomp.TailJump(ctx, _savedLR204, rootRet);
            }
            // Bit 5 is set from bit 0 of the popped address and the other CPSR bits are kept, as
            // at every other exit.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (popR1494 & 1u) << 5, 0xFF);
            return;
        }
    }
}
