/*
 * Runs a long, fixed sequence of updates on the emulated ARM9 state in ctx. R0 points to an object
 * whose pointer fields, at offsets 12 to 112, are visited one group after another. R1 points to a
 * block whose first two words and bytes near offsets 3660 to 3693 serve as counters and bit masks.
 * Most groups loop over a few indices: each pass shifts a small integer left by 12, passes it
 * through FUN_020182C8, then FUN_02018F44 or FUN_02019174, then FUN_020189D8, writes three words
 * 352 bytes past a pointer and calls FUN_020308E4. Two OV3_FUN_02280444 calls close the routine.
 * Spilled values live in a 120-byte guest stack frame, cycles accrue in Scheduler.Cycles, and the
 * numbered labels allow re-entry part way through.
 */
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.Shifter;
using CPUTiming = LibRecomp.ARM9.CPUTiming;

namespace RecompiledFuncs.ARM9;
public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Inputs arrive in guest registers. R0 is copied to R5 and R1 to R4, and both copies are
        /// kept for the whole routine. R2 is parked at sp+12 and read again only as the R1 argument
        /// of the final OV3_FUN_02280444 call. R3 is only pushed and later reloaded. On the normal
        /// exit R13 is back to its entry value, R3 to R7 are reloaded from the pushed words, and R0
        /// keeps whatever the last OV3_FUN_02280444 call left in it.
        /// </summary>
        public static void OV3_FUN_022805E4(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x022805E4U);
            // The entry link value with bit 0 cleared. The epilogue compares the popped return
            // target with it, also with bit 0 cleared. A match means a plain return to the caller;
            // any other value goes through the in-function dispatch instead.
            uint __savedReturn = ctx.R14 & ~1U;
            // Scratch for the emulated flag updates: lhs and rhs are the operands and result is
            // the outcome. N, Z, C and V are derived from these as ARM compare, add and subtract
            // instructions set them. The branch tests later combine them: N != V means signed less
            // than, Z || N != V means signed less or equal, and !Z && N == V means signed greater
            // than.
            uint lhs, rhs, result;
            // Re-entry path. When a resume is pending, the addresses are tried in order, and the
            // first TakePendingResume call that returns true jumps to its label. That skips the
            // prologue, so ctx registers and the guest stack frame must already hold the state
            // expected at that point. Each address is either the site just after a call or the
            // head of a block.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x022805FAU)) goto L0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02280606U)) goto L1;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0228063CU)) goto L2;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02280646U)) goto L3;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0228065CU)) goto L4;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02280662U)) goto L5;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0228067EU)) goto L6;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02280694U)) goto L7;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0228069EU)) goto L8;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x022806A0U)) goto L9;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x022806A6U)) goto L10;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x022806AEU)) goto L11;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x022806B2U)) goto L12;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x022806C0U)) goto L13;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x022806E0U)) goto L14;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x022806F4U)) goto L15;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0228070AU)) goto L16;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02280716U)) goto L17;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0228072AU)) goto L18;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02280732U)) goto L19;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02280748U)) goto L20;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0228076EU)) goto L21;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02280778U)) goto L22;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0228077AU)) goto L23;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02280780U)) goto L24;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02280788U)) goto L25;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0228078CU)) goto L26;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0228079EU)) goto L27;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x022807BCU)) goto L28;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x022807DAU)) goto L29;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x022807E0U)) goto L30;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x022807E4U)) goto L31;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x022807F0U)) goto L32;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02280814U)) goto L33;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0228081EU)) goto L34;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02280820U)) goto L35;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02280826U)) goto L36;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0228082EU)) goto L37;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02280832U)) goto L38;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02280842U)) goto L39;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0228084EU)) goto L40;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02280878U)) goto L41;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02280882U)) goto L42;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02280894U)) goto L43;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02280898U)) goto L44;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x022808ACU)) goto L45;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x022808B6U)) goto L46;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x022808B8U)) goto L47;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x022808BEU)) goto L48;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x022808C6U)) goto L49;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x022808CAU)) goto L50;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x022808D8U)) goto L51;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x022808F4U)) goto L52;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x022808FCU)) goto L53;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02280904U)) goto L54;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0228094CU)) goto L55;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02280958U)) goto L56;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02280960U)) goto L57;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02280968U)) goto L58;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02280982U)) goto L59;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02280996U)) goto L60;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0228099AU)) goto L61;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0228099CU)) goto L62;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x022809BAU)) goto L63;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x022809C4U)) goto L64;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x022809C6U)) goto L65;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x022809CCU)) goto L66;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x022809D4U)) goto L67;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x022809D8U)) goto L68;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x022809EAU)) goto L69;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02280A08U)) goto L70;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02280A2EU)) goto L71;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02280A3AU)) goto L72;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02280A4EU)) goto L73;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02280A58U)) goto L74;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02280A60U)) goto L75;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02280A6CU)) goto L76;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02280A72U)) goto L77;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02280A7CU)) goto L78;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02280A7EU)) goto L79;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02280A86U)) goto L80;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02280A8CU)) goto L81;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02280A94U)) goto L82;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02280A98U)) goto L83;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02280AACU)) goto L84;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02280AB6U)) goto L85;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02280AB8U)) goto L86;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02280ABEU)) goto L87;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02280AC6U)) goto L88;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02280ACAU)) goto L89;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02280ADCU)) goto L90;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02280AEEU)) goto L91;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02280B00U)) goto L92;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02280B0AU)) goto L93;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02280B0CU)) goto L94;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02280B12U)) goto L95;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02280B1AU)) goto L96;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02280B1EU)) goto L97;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02280B30U)) goto L98;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02280B3AU)) goto L99;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02280B3CU)) goto L100;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02280B42U)) goto L101;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02280B4AU)) goto L102;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02280B4EU)) goto L103;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02280B5CU)) goto L104;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02280B82U)) goto L105;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02280B88U)) goto L106;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02280B9CU)) goto L107;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02280BB0U)) goto L108;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02280BBAU)) goto L109;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02280BCEU)) goto L110;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02280BD2U)) goto L111;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02280BF4U)) goto L112;
                // The list is in ascending address order, with one entry per label from L0 to
                // L113. If no entry matches, control drops to the normal entry path below and the
                // prologue runs as usual.
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02280C10U)) goto L113;
            }
            // Each block first adds its fetch cost to Scheduler.Cycles. Once the running count
            // reaches Scheduler.NextEvent, HandleEvents runs before the block's work. The same
            // three steps open every loop head below, so even long loops reach the event check on
            // each pass.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x022805E0U, 11, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x022805E4U);
            if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x022805E4U);

            // Prologue: six words are stored just below the incoming stack pointer, R3 at the
            // lowest address and R14 at the highest, in push order. The SequentialSaving amount is
            // then taken off the cycle count for the run of six sequential stores.
            uint r13 = ctx.R13;
            uint addr = r13 - 24U;
            Memory.Write32(addr, ctx.R3);
            Memory.Write32(addr + 4U, ctx.R4);
            Memory.Write32(addr + 8U, ctx.R5);
            Memory.Write32(addr + 12U, ctx.R6);
            Memory.Write32(addr + 16U, ctx.R7);
            Memory.Write32(addr + 20U, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 6, true);
            // The stack pointer drops twice: by 24 bytes for the pushed registers and by 120 more
            // for local slots. With entry value S, the locals span S-144 to S-25, that is sp+0 to
            // sp+119. The slots at sp+0, sp+4 and sp+8 double as stack arguments for FUN_020302FC
            // and OV3_FUN_02280444.
            ctx.R13 = r13 - 24U;
            ctx.R13 = ctx.R13 - 120U;
            // R5 and R4 take over the two incoming pointers before R0 and R1 are reused as
            // scratch. All later reads and writes of the two structures go through these copies,
            // so neither register may be reused for anything else.
            ctx.R5 = ctx.R0;
            Memory.Write32(ctx.R13 + 12U, ctx.R2);
            ctx.R4 = ctx.R1;
            // First group: the word at R5+40 is spilled to sp+72 because R0 is overwritten by
            // every call, and each call in this group reloads it from there. R7 becomes that
            // pointer plus 352 (22 << 4); the inner loop writes its +36 and +40 words. R6 is the
            // outer index, counting 0 to 2.
            ctx.R0 = Word(ctx.R5 + 40U);
            ctx.R1 = 22U;
            ctx.R1 = ctx.R1 << 4;
            Memory.Write32(ctx.R13 + 72U, ctx.R0);
            ctx.R6 = 0U;
            ctx.R7 = ctx.R0 + ctx.R1;
            // Outer loop head. It resets the inner index at sp+68 and stores R4 + R6*1092 at sp+20
            // as the base of this pass's run. Because 21 entries of 52 bytes make exactly 1092
            // bytes, the three runs lie back to back from R4 onward.
            L0:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x022805E0U, 3, true) + CPUTiming.FetchCycles(0x02280600U, 3, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x022805FAU);
            if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x022805FAU);
            ctx.R0 = 0U;
            Memory.Write32(ctx.R13 + 68U, ctx.R0);
            // The ReadWordCycles charge pairs with the constant loaded next. The same pairing
            // appears before each larger constant or guest address set up in this routine, such as
            // 3676, 3679 or 0x02282400.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02280920U);
            ctx.R0 = 1092U;
            // Worked example: for R6 = 2 the run base is R4 + 2184. The value is reloaded from
            // sp+20 in every inner pass because calls in between may change R0.
            result = ctx.R6 * ctx.R0;
            ctx.R0 = result;
            ctx.R0 = ctx.R4 + ctx.R0;
            Memory.Write32(ctx.R13 + 20U, ctx.R0);
            // Inner loop head for entry j = [sp+68], 0 to 20. The entry address is the run base
            // plus j*52, held in R1. Example: R6 = 1 and j = 2 give R4 + 1092 + 104 = R4 + 1196.
            L1:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280600U, 13, true) + CPUTiming.FetchCycles(0x02280620U, 4, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02280606U);
            if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02280606U);
            ctx.R1 = Word(ctx.R13 + 68U);
            ctx.R0 = 52U;
            ctx.R2 = ctx.R1;
            result = ctx.R0 * ctx.R2;
            ctx.R2 = result;
            ctx.R0 = Word(ctx.R13 + 20U);
            ctx.R1 = ctx.R0 + ctx.R2;
            ctx.R0 = ctx.R1;
            ctx.R0 = ctx.R0 + 244U;
            // The word at entry+244 is copied unchanged to R7+36. Every entry overwrites the same
            // destination word, so only the value present at each following call matters.
            ctx.R0 = Word(ctx.R0);
            ctx.R2 = ctx.R1;
            Memory.Write32(ctx.R7 + 36U, ctx.R0);
            ctx.R2 = ctx.R2 + 248U;
            ctx.R0 = Word(ctx.R4);
            ctx.R2 = Word(ctx.R2);
            // The word at R4+0 plus the word at entry+248 goes to R7+40. If the sum is negative as
            // a signed value, the entry is skipped by jumping straight to L5, the inner-loop
            // increment. Example: -4096 + 10000 = 5904 continues.
            result = ctx.R0 + ctx.R2;
            ctx.N = (int)result < 0;
            ctx.R2 = result;
            Memory.Write32(ctx.R7 + 40U, ctx.R2);
            if (ctx.N)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02280662U, true);
                goto L5;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280620U, 4, true);
            // The upper bound is 150 << 12 = 614400. A signed sum above it also skips to L5. Only
            // entries with a sum from 0 to 614400 reach the calls below. Example: 614400
            // continues, 614401 is skipped.
            ctx.R0 = 150U;
            ctx.R0 = ctx.R0 << 12;
            lhs = ctx.R2;
            rhs = ctx.R0;
            result = lhs - rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0U;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02280662U, true);
                goto L5;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280620U, 6, true);
            // R0 = 1 << 8 = 256, so the word at entry+256 is saved to sp+64 for the last
            // FUN_0205A9C8 call of this entry. The counter at sp+60 starts at 2, not 0.
            ctx.R0 = 1U;
            result = ctx.R0 << 8;
            ctx.C = (ctx.R0 & 16777216U) != 0U;
            ctx.R0 = result;
            ctx.R0 = Word(ctx.R1 + ctx.R0);
            Memory.Write32(ctx.R13 + 64U, ctx.R0);
            ctx.R0 = 2U;
            Memory.Write32(ctx.R13 + 60U, ctx.R0);
            // Loop over k = [sp+60]: FUN_0205A9C8 is called with R0 = [sp+72], R1 = k and R2 = 0.
            // The two loads are repeated on each pass because the call may change any argument
            // register.
            L2:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280620U, 2, true) + CPUTiming.FetchCycles(0x02280640U, 3, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0228063CU);
            if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0228063CU);
            ctx.R0 = Word(ctx.R13 + 72U);
            ctx.R1 = Word(ctx.R13 + 60U);
            result = 0U;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0U;
            ctx.R2 = result;
            // Call pattern used throughout. The callee's jump cost is charged, and R14 is set to
            // the call-site address plus one, so bit 0 is set. The site is pushed with
            // PushActiveCall, popped with PopActiveCall after the call, and then the unwinding
            // check runs.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205A9C8U, true);
            ctx.R14 = 0x02280647U;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02280646U);
            Funcs.FUN_0205A9C8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // If the callee left an unwind in progress and TryResumeAt cannot continue at this
            // site, the method returns at once. It skips the epilogue, so the pushed registers and
            // the 120-byte frame stay on the guest stack and R13 is not restored.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02280646U)) return;
            L3:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280640U, 5, true);
            // k is incremented and written back to sp+60. While k is below 8 as a signed value,
            // the loop repeats, so FUN_0205A9C8 runs for k = 2 to 7: six calls per processed
            // entry.
            ctx.R0 = Word(ctx.R13 + 60U);
            ctx.R0 = ctx.R0 + 1U;
            Memory.Write32(ctx.R13 + 60U, ctx.R0);
            lhs = ctx.R0;
            rhs = 8U;
            result = lhs - rhs;
            ctx.N = (int)result < 0;
            ctx.C = lhs >= rhs;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0228063CU, true);
                goto L2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280640U, 6, true);
            // One more FUN_0205A9C8 call, with R1 = the word saved at sp+64 plus 2 and R2 = 1.
            // Example: a saved word of 5 makes R1 = 7.
            ctx.R1 = Word(ctx.R13 + 64U);
            ctx.R0 = Word(ctx.R13 + 72U);
            lhs = ctx.R1;
            rhs = 2U;
            result = lhs + rhs;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R1 = result;
            result = 1U;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0U;
            ctx.R2 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205A9C8U, true);
            ctx.R14 = 0x0228065DU;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0228065CU);
            Funcs.FUN_0205A9C8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0228065CU)) return;
            // After the seven FUN_0205A9C8 calls, FUN_020308E4 is called with the same [sp+72]
            // pointer. Skipped entries jump past both this call and the ones above.
            L4:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280640U, 2, true) + CPUTiming.FetchCycles(0x02280660U, 1, true);
            ctx.R0 = Word(ctx.R13 + 72U);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020308E4U, true);
            ctx.R14 = 0x02280663U;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02280662U);
            Funcs.FUN_020308E4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02280662U)) return;
            // Inner increment: j goes up by one in sp+68, and the loop repeats while j is below
            // 21. Every entry, processed or skipped, passes through here.
            L5:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280660U, 5, true);
            ctx.R0 = Word(ctx.R13 + 68U);
            ctx.R0 = ctx.R0 + 1U;
            Memory.Write32(ctx.R13 + 68U, ctx.R0);
            lhs = ctx.R0;
            rhs = 21U;
            result = lhs - rhs;
            ctx.N = (int)result < 0;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02280606U, true);
                goto L1;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280660U, 3, true);
            // Outer increment: R6 counts 0 to 2, so up to 63 entries are examined in the first
            // group.
            ctx.R6 = ctx.R6 + 1U;
            lhs = ctx.R6;
            rhs = 3U;
            result = lhs - rhs;
            ctx.N = (int)result < 0;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x022805FAU, true);
                goto L0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280660U, 6, true);
            // Second group: the word at R5+28 is spilled to sp+56, and R6 becomes that pointer
            // plus 352. R6 stays fixed for the five passes with R7 = 0 to 4, so each pass rewrites
            // the same +36, +40 and +44 words before its call.
            ctx.R0 = Word(ctx.R5 + 28U);
            ctx.R1 = 22U;
            ctx.R1 = ctx.R1 << 4;
            Memory.Write32(ctx.R13 + 56U, ctx.R0);
            ctx.R7 = 0U;
            ctx.R6 = ctx.R0 + ctx.R1;
            // Each pass stores 21 << 12 = 86016 at R6+36.
            L6:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280660U, 1, true) + CPUTiming.FetchCycles(0x02280680U, 7, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0228067EU);
            if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0228067EU);
            ctx.R0 = 21U;
            ctx.R0 = ctx.R0 << 12;
            Memory.Write32(ctx.R6 + 36U, ctx.R0);
            ctx.R0 = 24U;
            // R0 = R7*24 + 45. For R7 = 0 to 4 this gives 45, 69, 93, 117 and 141, all positive,
            // so the signed branch to L9 is not taken for those values. L9 and L10 are reached on
            // that path only through the resume list or the return dispatch.
            result = ctx.R7 * ctx.R0;
            ctx.R0 = result;
            ctx.R0 = ctx.R0 + 45U;
            lhs = ctx.R0;
            rhs = 0U;
            result = lhs - rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0U;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x022806A0U, true);
                goto L9;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280680U, 3, true);
            // The value is shifted left by 12 before FUN_020182C8. Example: 45 << 12 = 184320.
            result = ctx.R0 << 12;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0U;
            ctx.C = (ctx.R0 & 1048576U) != 0U;
            ctx.R0 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020182C8U, false);
            ctx.R14 = 0x02280695U;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02280694U);
            Funcs.FUN_020182C8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02280694U)) return;
            L7:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280680U, 5, true);
            // The result is moved to R1, and R0 becomes 63 << 24 = 0x3F000000 before FUN_02018F44.
            // The add of zero only copies R0 and sets V.
            lhs = ctx.R0;
            rhs = 0U;
            result = lhs + rhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R1 = result;
            ctx.R0 = 63U;
            result = ctx.R0 << 24;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0U;
            ctx.C = (ctx.R0 & 256U) != 0U;
            ctx.R0 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02018F44U, false);
            ctx.R14 = 0x0228069FU;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0228069EU);
            Funcs.FUN_02018F44(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0228069EU)) return;
            // The positive branch is done and jumps over the other branch to L11, where both meet.
            L8:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280680U, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x022806AEU, true);
            goto L11;
            // Branch for values of 0 or less. The same shift and FUN_020182C8 call run, but the
            // result stays in R0 and 0x3F000000 goes into R1. FUN_02019174 is called instead of
            // FUN_02018F44.
            L9:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x022806A0U, 3, true);
            result = ctx.R0 << 12;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0U;
            ctx.C = (ctx.R0 & 1048576U) != 0U;
            ctx.R0 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020182C8U, false);
            ctx.R14 = 0x022806A7U;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x022806A6U);
            Funcs.FUN_020182C8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x022806A6U)) return;
            L10:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x022806A0U, 4, true);
            ctx.R1 = 63U;
            result = ctx.R1 << 24;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0U;
            ctx.C = (ctx.R1 & 256U) != 0U;
            ctx.R1 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02019174U, false);
            ctx.R14 = 0x022806AFU;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x022806AEU);
            Funcs.FUN_02019174(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x022806AEU)) return;
            // Join point: FUN_020189D8 is called with whatever R0 and R1 hold after the previous
            // call. No argument is set up here, so any change to either branch changes its input.
            L11:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x022806A0U, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020189D8U, false);
            ctx.R14 = 0x022806B3U;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x022806B2U);
            Funcs.FUN_020189D8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x022806B2U)) return;
            // The chain's R0 result goes to R6+40, and 10 << 12 = 40960 goes to R6+44.
            // FUN_020308E4 is then called with the pointer reloaded from sp+56, not with R6.
            L12:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x022806A0U, 7, true);
            Memory.Write32(ctx.R6 + 40U, ctx.R0);
            ctx.R0 = 10U;
            result = ctx.R0 << 12;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0U;
            ctx.C = (ctx.R0 & 1048576U) != 0U;
            ctx.R0 = result;
            Memory.Write32(ctx.R6 + 44U, ctx.R0);
            ctx.R0 = Word(ctx.R13 + 56U);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020308E4U, true);
            ctx.R14 = 0x022806C1U;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x022806C0U);
            Funcs.FUN_020308E4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x022806C0U)) return;
            // R7 is incremented, and the loop repeats while it is below 5.
            L13:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x022806C0U, 3, true);
            ctx.R7 = ctx.R7 + 1U;
            lhs = ctx.R7;
            rhs = 5U;
            result = lhs - rhs;
            ctx.N = (int)result < 0;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0228067EU, true);
                goto L6;
            }
            // After the loop, R1 = [sp+56] + 352, the same address R6 held. Both +36 and +40 get
            // 75 << 14 = 1228800 before the last FUN_020308E4 call of this group.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x022806C0U, 13, true);
            ctx.R1 = 22U;
            ctx.R0 = Word(ctx.R13 + 56U);
            ctx.R1 = ctx.R1 << 4;
            lhs = ctx.R0;
            rhs = ctx.R1;
            result = lhs + rhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R1 = result;
            ctx.R0 = 75U;
            result = ctx.R0 << 14;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0U;
            ctx.C = (ctx.R0 & 262144U) != 0U;
            ctx.R0 = result;
            Memory.Write32(ctx.R1 + 36U, ctx.R0);
            Memory.Write32(ctx.R1 + 40U, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02280924U);
            // 4294516736 read as a signed 32-bit value is -450560, which is -(110 << 12). It goes
            // to +44.
            ctx.R0 = 4294516736U;
            Memory.Write32(ctx.R1 + 44U, ctx.R0);
            ctx.R0 = Word(ctx.R13 + 56U);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020308E4U, true);
            ctx.R14 = 0x022806E1U;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x022806E0U);
            Funcs.FUN_020308E4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x022806E0U)) return;
            // Third group: R6 = [R5+24]. The signed byte at R4+3676 is incremented, written back
            // and read again.
            L14:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x022806E0U, 8, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02280928U);
            ctx.R0 = 3676U;
            ctx.R6 = Word(ctx.R5 + 24U);
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R4 + ctx.R0);
            ctx.R1 = ctx.R1 + 1U;
            Memory.Write8(ctx.R4 + ctx.R0, (byte)ctx.R1);
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R4 + ctx.R0);
            lhs = ctx.R1;
            rhs = 2U;
            result = lhs - rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0U;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
            // A value above 2 is reset to 0. Worked: 0 becomes 1 and 1 becomes 2, both kept; 2
            // becomes 3 and is reset to 0. The stored value therefore cycles 1, 2, 0 over
            // successive calls.
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x022806F4U, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x022806E0U, 2, true);
                ctx.R1 = 0U;
                Memory.Write8(ctx.R4 + ctx.R0, (byte)ctx.R1);
            }
            // The byte is read again. A value of 1 or more goes to L16, which sets bit 3 (value 8)
            // of the word at R6+416. Anything below 1, including negative values, clears that bit
            // instead.
            L15:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x022806E0U, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02280928U);
            ctx.R0 = 3676U;
            ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R4 + ctx.R0);
            lhs = ctx.R0;
            rhs = 1U;
            result = lhs - rhs;
            ctx.N = (int)result < 0;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0228070AU, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x022806E0U, 2, true) + CPUTiming.FetchCycles(0x02280700U, 5, true);
                // 26 << 4 = 416. Only bit 3 is cleared; the other bits of the word keep their
                // values.
                ctx.R1 = 26U;
                ctx.R1 = ctx.R1 << 4;
                ctx.R2 = Word(ctx.R6 + ctx.R1);
                ctx.R0 = 8U;
                ctx.R2 = ctx.R2 & ~ctx.R0;
                Memory.Write32(ctx.R6 + ctx.R1, ctx.R2);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02280716U, true);
                goto L17;
            }
            L16:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280700U, 6, true);
            ctx.R1 = 26U;
            ctx.R1 = ctx.R1 << 4;
            ctx.R2 = Word(ctx.R6 + ctx.R1);
            ctx.R0 = 8U;
            ctx.R0 = ctx.R0 | ctx.R2;
            Memory.Write32(ctx.R6 + ctx.R1, ctx.R0);
            // Both paths meet here. [R6+68] + 163840 (10 << 14) is stored at sp+96. FUN_02030140
            // is called with R0 = R6+24 and R1 holding the stack address sp+96, not the value
            // itself.
            L17:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280700U, 5, true) + CPUTiming.FetchCycles(0x02280720U, 5, true);
            ctx.R0 = 10U;
            ctx.R1 = Word(ctx.R6 + 68U);
            ctx.R0 = ctx.R0 << 14;
            ctx.R0 = ctx.R1 + ctx.R0;
            Memory.Write32(ctx.R13 + 96U, ctx.R0);
            ctx.R0 = ctx.R6;
            lhs = ctx.R0;
            rhs = 24U;
            result = lhs + rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0U;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R0 = result;
            ctx.R1 = ctx.R13 + 96U;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02030140U, true);
            ctx.R14 = 0x0228072BU;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0228072AU);
            Funcs.FUN_02030140(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0228072AU)) return;
            // Five halfwords are copied from guest address 0x02282400 into sp+110 to sp+119, the
            // last ten bytes of the local frame. R1 counts down from 5, and the loop ends when the
            // decrement reaches zero.
            L18:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280720U, 4, true);
            ctx.R2 = ctx.R13 + 108U;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0228092CU);
            ctx.R3 = 0x02282400U;
            ctx.R2 = ctx.R2 + 2U;
            ctx.R1 = 5U;
            L19:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280720U, 6, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02280732U);
            if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02280732U);
            ctx.R0 = Halfword(ctx.R3);
            ctx.R3 = ctx.R3 + 2U;
            Memory.Write16(ctx.R2, (ushort)ctx.R0);
            ctx.R2 = ctx.R2 + 2U;
            result = ctx.R1 - 1U;
            ctx.Z = result == 0U;
            ctx.R1 = result;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02280732U, true);
                goto L19;
            }
            // R6 + 352 is kept at sp+36, and R7 restarts at 0 for five passes.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280720U, 1, true) + CPUTiming.FetchCycles(0x02280740U, 4, true);
            ctx.R0 = 22U;
            ctx.R0 = ctx.R0 << 4;
            lhs = ctx.R6;
            rhs = ctx.R0;
            result = lhs + rhs;
            ctx.C = result < lhs;
            ctx.R0 = result;
            ctx.R7 = 0U;
            Memory.Write32(ctx.R13 + 36U, ctx.R0);
            // Each pass tests bit R7 of the signed byte at R4+3679. A set bit skips the pass to
            // L27 with no writes and no calls.
            L20:;
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02280740U, 6, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02280748U);
            if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02280748U);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02280930U);
            ctx.R0 = 3679U;
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R4 + ctx.R0);
            ctx.R0 = 1U;
            // Worked: R7 = 2 gives mask 4. If the byte is 6, passes 1 and 2 are skipped and passes
            // 0, 3 and 4 run.
            ctx.R0 = LSL(ctx.R0, ctx.R7 & 255U);
            result = ctx.R0 & ctx.R1;
            ctx.Z = result == 0U;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0228079EU, true);
                goto L27;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280740U, 6, true) + CPUTiming.FetchCycles(0x02280760U, 4, true);
            // [sp+36]+36 gets 2 << 16 = 131072. The halfword at sp+110 + 2*R7 from the copied
            // table is loaded unsigned, so the test that follows only asks whether it is zero.
            ctx.R1 = 2U;
            ctx.R0 = Word(ctx.R13 + 36U);
            ctx.R1 = ctx.R1 << 16;
            Memory.Write32(ctx.R0 + 36U, ctx.R1);
            ctx.R0 = ctx.R13 + 108U;
            ctx.R1 = ctx.R7 << 1;
            ctx.R0 = ctx.R0 + 2U;
            ctx.R0 = Halfword(ctx.R0 + ctx.R1);
            lhs = ctx.R0;
            rhs = 0U;
            result = lhs - rhs;
            ctx.Z = result == 0U;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
            // Zero goes to the L23 branch, which calls FUN_019174 with R0 = 0 << 12 = 0; any
            // nonzero halfword takes the FUN_02018F44 branch.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0228077AU, true);
                goto L23;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280760U, 3, true);
            result = ctx.R0 << 12;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0U;
            ctx.C = (ctx.R0 & 1048576U) != 0U;
            ctx.R0 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020182C8U, false);
            ctx.R14 = 0x0228076FU;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0228076EU);
            Funcs.FUN_020182C8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0228076EU)) return;
            L21:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280760U, 5, true);
            lhs = ctx.R0;
            rhs = 0U;
            result = lhs + rhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R1 = result;
            ctx.R0 = 63U;
            result = ctx.R0 << 24;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0U;
            ctx.C = (ctx.R0 & 256U) != 0U;
            ctx.R0 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02018F44U, false);
            ctx.R14 = 0x02280779U;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02280778U);
            Funcs.FUN_02018F44(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02280778U)) return;
            L22:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280760U, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02280788U, true);
            goto L25;
            L23:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280760U, 3, true);
            result = ctx.R0 << 12;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0U;
            ctx.C = (ctx.R0 & 1048576U) != 0U;
            ctx.R0 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020182C8U, false);
            ctx.R14 = 0x02280781U;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02280780U);
            Funcs.FUN_020182C8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02280780U)) return;
            L24:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280780U, 4, true);
            ctx.R1 = 63U;
            result = ctx.R1 << 24;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0U;
            ctx.C = (ctx.R1 & 256U) != 0U;
            ctx.R1 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02019174U, false);
            ctx.R14 = 0x02280789U;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02280788U);
            Funcs.FUN_02019174(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02280788U)) return;
            L25:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280780U, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020189D8U, false);
            ctx.R14 = 0x0228078DU;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0228078CU);
            Funcs.FUN_020189D8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0228078CU)) return;
            // The chain result goes to +40 and 40960 to +44 of the sp+36 target. FUN_020308E4 is
            // called with R0 = R6, the group's base pointer, through an add of zero that also sets
            // the flags.
            L26:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280780U, 9, true);
            ctx.R1 = Word(ctx.R13 + 36U);
            Memory.Write32(ctx.R1 + 40U, ctx.R0);
            ctx.R1 = 10U;
            ctx.R0 = Word(ctx.R13 + 36U);
            ctx.R1 = ctx.R1 << 12;
            Memory.Write32(ctx.R0 + 44U, ctx.R1);
            lhs = ctx.R6;
            rhs = 0U;
            result = lhs + rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0U;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R0 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020308E4U, true);
            ctx.R14 = 0x0228079FU;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0228079EU);
            Funcs.FUN_020308E4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0228079EU)) return;
            // R7 is incremented, and the loop repeats while it is below 5.
            L27:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280780U, 1, true) + CPUTiming.FetchCycles(0x022807A0U, 2, true);
            ctx.R7 = ctx.R7 + 1U;
            lhs = ctx.R7;
            rhs = 5U;
            result = lhs - rhs;
            ctx.N = (int)result < 0;
            ctx.C = lhs >= rhs;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02280748U, true);
                goto L20;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x022807A0U, 12, true);
            // After the loop, R6+352 gets 5 << 18 = 1310720 at +36 and 125 << 14 = 2048000 at +44.
            // No call follows these writes within this group.
            ctx.R0 = 22U;
            ctx.R0 = ctx.R0 << 4;
            ctx.R1 = ctx.R6 + ctx.R0;
            ctx.R0 = 5U;
            ctx.R0 = ctx.R0 << 18;
            Memory.Write32(ctx.R1 + 36U, ctx.R0);
            ctx.R0 = 125U;
            ctx.R0 = ctx.R0 << 14;
            Memory.Write32(ctx.R1 + 44U, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02280934U);
            // A second five-halfword copy, from 0x0228240A into sp+100 to sp+109. The source
            // starts ten bytes after the first table's source, and the destination ends just
            // before the first table's copy.
            ctx.R3 = 0x0228240AU;
            ctx.R2 = ctx.R13 + 100U;
            ctx.R1 = 5U;
            L28:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x022807A0U, 2, true) + CPUTiming.FetchCycles(0x022807C0U, 4, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x022807BCU);
            if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x022807BCU);
            ctx.R0 = Halfword(ctx.R3);
            ctx.R3 = ctx.R3 + 2U;
            Memory.Write16(ctx.R2, (ushort)ctx.R0);
            ctx.R2 = ctx.R2 + 2U;
            result = ctx.R1 - 1U;
            ctx.Z = result == 0U;
            ctx.R1 = result;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x022807BCU, true);
                goto L28;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x022807C0U, 4, true);
            // Fourth group: R6 = [R5+20], and the word at R4+4 picks the path. When it equals 3,
            // FUN_02030140 is called with R0 = R6+24 and R1 = 0x022824E4, and then the word at
            // 0x022824C0+28 is loaded.
            ctx.R0 = Word(ctx.R4 + 4U);
            ctx.R6 = Word(ctx.R5 + 20U);
            result = ctx.R0 - 3U;
            ctx.Z = result == 0U;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x022807E0U, true);
                goto L30;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x022807C0U, 5, true);
            ctx.R0 = ctx.R6;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02280938U);
            ctx.R1 = 0x022824E4U;
            lhs = ctx.R0;
            rhs = 24U;
            result = lhs + rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0U;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R0 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02030140U, true);
            ctx.R14 = 0x022807DBU;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x022807DAU);
            Funcs.FUN_02030140(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x022807DAU)) return;
            L29:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x022807C0U, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0228093CU);
            ctx.R0 = 0x022824C0U;
            ctx.R0 = Word(ctx.R0 + 28U);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x022807E4U, true);
            goto L31;
            // Any other value of the word at R4+4 skips that call and loads the word at
            // 0x022824C0+44.
            L30:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x022807E0U, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0228093CU);
            ctx.R0 = 0x022824C0U;
            ctx.R0 = Word(ctx.R0 + 44U);
            // Whichever word was loaded goes to R6+72. R6+352 is then kept at sp+32 for five
            // passes with R7 = 0 to 4.
            L31:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x022807E0U, 6, true);
            Memory.Write32(ctx.R6 + 72U, ctx.R0);
            ctx.R0 = 22U;
            ctx.R0 = ctx.R0 << 4;
            lhs = ctx.R6;
            rhs = ctx.R0;
            result = lhs + rhs;
            ctx.C = result < lhs;
            ctx.R0 = result;
            ctx.R7 = 0U;
            Memory.Write32(ctx.R13 + 32U, ctx.R0);
            // The same bit R7 test of the byte at R4+3679 as in the previous group. A set bit
            // skips the pass.
            L32:;
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x022807E0U, 6, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x022807F0U);
            if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x022807F0U);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02280930U);
            ctx.R0 = 3679U;
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R4 + ctx.R0);
            ctx.R0 = 1U;
            ctx.R0 = LSL(ctx.R0, ctx.R7 & 255U);
            result = ctx.R0 & ctx.R1;
            ctx.Z = result == 0U;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02280842U, true);
                goto L39;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x022807E0U, 2, true) + CPUTiming.FetchCycles(0x02280800U, 7, true);
            // [sp+32]+36 gets 46 << 12 = 188416. This table entry is loaded as a signed halfword,
            // so negative values join zero on the L35 branch (FUN_02019174) and only positive
            // values take FUN_02018F44.
            ctx.R1 = 46U;
            ctx.R0 = Word(ctx.R13 + 32U);
            ctx.R1 = ctx.R1 << 12;
            Memory.Write32(ctx.R0 + 36U, ctx.R1);
            ctx.R1 = ctx.R7 << 1;
            ctx.R0 = ctx.R13 + 100U;
            ctx.R0 = SignedHalfword(ctx.R0 + ctx.R1);
            lhs = ctx.R0;
            rhs = 0U;
            result = lhs - rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0U;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02280820U, true);
                goto L35;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280800U, 3, true);
            result = ctx.R0 << 12;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0U;
            ctx.C = (ctx.R0 & 1048576U) != 0U;
            ctx.R0 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020182C8U, false);
            ctx.R14 = 0x02280815U;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02280814U);
            Funcs.FUN_020182C8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02280814U)) return;
            L33:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280800U, 5, true);
            lhs = ctx.R0;
            rhs = 0U;
            result = lhs + rhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R1 = result;
            ctx.R0 = 63U;
            result = ctx.R0 << 24;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0U;
            ctx.C = (ctx.R0 & 256U) != 0U;
            ctx.R0 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02018F44U, false);
            ctx.R14 = 0x0228081FU;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0228081EU);
            Funcs.FUN_02018F44(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0228081EU)) return;
            L34:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280800U, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0228082EU, true);
            goto L37;
            L35:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280820U, 3, true);
            result = ctx.R0 << 12;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0U;
            ctx.C = (ctx.R0 & 1048576U) != 0U;
            ctx.R0 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020182C8U, false);
            ctx.R14 = 0x02280827U;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02280826U);
            Funcs.FUN_020182C8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02280826U)) return;
            L36:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280820U, 4, true);
            ctx.R1 = 63U;
            result = ctx.R1 << 24;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0U;
            ctx.C = (ctx.R1 & 256U) != 0U;
            ctx.R1 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02019174U, false);
            ctx.R14 = 0x0228082FU;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0228082EU);
            Funcs.FUN_02019174(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0228082EU)) return;
            L37:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280820U, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020189D8U, false);
            ctx.R14 = 0x02280833U;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02280832U);
            Funcs.FUN_020189D8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02280832U)) return;
            // The result goes to +40, but +44 gets 0 here, unlike the 40960 used in the other
            // groups. FUN_020308E4 is then called with R6.
            L38:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280820U, 7, true) + CPUTiming.FetchCycles(0x02280840U, 1, true);
            ctx.R1 = Word(ctx.R13 + 32U);
            Memory.Write32(ctx.R1 + 40U, ctx.R0);
            ctx.R0 = Word(ctx.R13 + 32U);
            ctx.R1 = 0U;
            Memory.Write32(ctx.R0 + 44U, ctx.R1);
            lhs = ctx.R6;
            rhs = 0U;
            result = lhs + rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0U;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R0 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020308E4U, true);
            ctx.R14 = 0x02280843U;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02280842U);
            Funcs.FUN_020308E4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02280842U)) return;
            // R7 is incremented, and the loop repeats while it is below 5.
            L39:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280840U, 3, true);
            ctx.R7 = ctx.R7 + 1U;
            lhs = ctx.R7;
            rhs = 5U;
            result = lhs - rhs;
            ctx.N = (int)result < 0;
            ctx.C = lhs >= rhs;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x022807F0U, true);
                goto L32;
            }
            // Four bytes are copied from 0x022823FB into sp+92 to sp+95 with byte loads and
            // stores, so the odd source address needs no alignment.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280840U, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02280940U);
            ctx.R3 = 0x022823FBU;
            ctx.R2 = ctx.R13 + 92U;
            ctx.R1 = 4U;
            L40:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280840U, 6, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0228084EU);
            if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0228084EU);
            ctx.R0 = Memory.Read8(ctx.R3);
            ctx.R3 = ctx.R3 + 1U;
            Memory.Write8(ctx.R2, (byte)ctx.R0);
            ctx.R2 = ctx.R2 + 1U;
            result = ctx.R1 - 1U;
            ctx.Z = result == 0U;
            ctx.R1 = result;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0228084EU, true);
                goto L40;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280840U, 3, true) + CPUTiming.FetchCycles(0x02280860U, 5, true);
            // Fifth group: [R5+32] is kept at sp+52. R1 = ~0 = 0xFFFFFFFF, which equals the signed
            // byte at R4+3678 only when that byte is 0xFF, that is -1. A -1 byte is left
            // untouched.
            ctx.R0 = Word(ctx.R5 + 32U);
            ctx.R1 = 0U;
            Memory.Write32(ctx.R13 + 52U, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02280944U);
            ctx.R0 = 3678U;
            ctx.R1 = ~ctx.R1;
            ctx.R2 = (uint)(sbyte)Memory.Read8(ctx.R4 + ctx.R0);
            result = ctx.R2 - ctx.R1;
            ctx.Z = result == 0U;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02280878U, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02280860U, 5, true);
                // Any other value is incremented, and a result above 40 is reset to 0. Worked: 40
                // becomes 41 and then 0, so the byte cycles through the 41 values 0 to 40.
                ctx.R1 = ctx.R2 + 1U;
                Memory.Write8(ctx.R4 + ctx.R0, (byte)ctx.R1);
                ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R4 + ctx.R0);
                lhs = ctx.R1;
                rhs = 40U;
                result = lhs - rhs;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0U;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
                if (ctx.Z || ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02280878U, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02280860U, 2, true);
                    ctx.R1 = 0U;
                    Memory.Write8(ctx.R4 + ctx.R0, (byte)ctx.R1);
                }
            }
            // R6 counts 0 to 3, and R7 = [sp+52] + 352 stays fixed for every pass.
            L41:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280860U, 4, true) + CPUTiming.FetchCycles(0x02280880U, 1, true);
            ctx.R1 = 22U;
            ctx.R0 = Word(ctx.R13 + 52U);
            ctx.R1 = ctx.R1 << 4;
            ctx.R6 = 0U;
            ctx.R7 = ctx.R0 + ctx.R1;
            // Each pass reads the byte again. At -1 the pass goes straight to L44, so all four
            // passes are processed. Otherwise FUN_020185E8 is called with R0 = the byte value and
            // R1 = 10.
            L42:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280880U, 6, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02280882U);
            if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02280882U);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02280944U);
            ctx.R0 = 3678U;
            ctx.R1 = 0U;
            ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R4 + ctx.R0);
            ctx.R1 = ~ctx.R1;
            lhs = ctx.R0;
            rhs = ctx.R1;
            result = lhs - rhs;
            ctx.Z = result == 0U;
            ctx.C = lhs >= rhs;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02280898U, true);
                goto L44;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280880U, 3, true);
            result = 10U;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0U;
            ctx.R1 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020185E8U, false);
            ctx.R14 = 0x02280895U;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02280894U);
            Funcs.FUN_020185E8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02280894U)) return;
            L43:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280880U, 2, true);
            // The pass is processed only when FUN_020185E8 returned the pass index. Example: a
            // return of 2 processes only pass 2, and a return of 7 processes none.
            result = ctx.R0 - ctx.R6;
            ctx.Z = result == 0U;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x022808D8U, true);
                goto L51;
            }
            // +36 gets 230 << 12 = 942080. The byte at sp+92 + R6 is loaded unsigned, and zero
            // chooses the FUN_02019174 branch.
            L44:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280880U, 4, true) + CPUTiming.FetchCycles(0x022808A0U, 3, true);
            ctx.R0 = 230U;
            ctx.R0 = ctx.R0 << 12;
            Memory.Write32(ctx.R7 + 36U, ctx.R0);
            ctx.R0 = ctx.R13 + 92U;
            ctx.R0 = Memory.Read8(ctx.R0 + ctx.R6);
            lhs = ctx.R0;
            rhs = 0U;
            result = lhs - rhs;
            ctx.Z = result == 0U;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x022808B8U, true);
                goto L47;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x022808A0U, 3, true);
            result = ctx.R0 << 12;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0U;
            ctx.C = (ctx.R0 & 1048576U) != 0U;
            ctx.R0 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020182C8U, false);
            ctx.R14 = 0x022808ADU;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x022808ACU);
            Funcs.FUN_020182C8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x022808ACU)) return;
            L45:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x022808A0U, 5, true);
            lhs = ctx.R0;
            rhs = 0U;
            result = lhs + rhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R1 = result;
            ctx.R0 = 63U;
            result = ctx.R0 << 24;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0U;
            ctx.C = (ctx.R0 & 256U) != 0U;
            ctx.R0 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02018F44U, false);
            ctx.R14 = 0x022808B7U;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x022808B6U);
            Funcs.FUN_02018F44(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x022808B6U)) return;
            L46:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x022808A0U, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x022808C6U, true);
            goto L49;
            L47:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x022808A0U, 3, true);
            result = ctx.R0 << 12;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0U;
            ctx.C = (ctx.R0 & 1048576U) != 0U;
            ctx.R0 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020182C8U, false);
            ctx.R14 = 0x022808BFU;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x022808BEU);
            Funcs.FUN_020182C8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x022808BEU)) return;
            L48:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x022808A0U, 1, true) + CPUTiming.FetchCycles(0x022808C0U, 3, true);
            ctx.R1 = 63U;
            result = ctx.R1 << 24;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0U;
            ctx.C = (ctx.R1 & 256U) != 0U;
            ctx.R1 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02019174U, false);
            ctx.R14 = 0x022808C7U;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x022808C6U);
            Funcs.FUN_02019174(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x022808C6U)) return;
            L49:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x022808C0U, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020189D8U, false);
            ctx.R14 = 0x022808CBU;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x022808CAU);
            Funcs.FUN_020189D8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x022808CAU)) return;
            // The chain result goes to R7+40 and 40960 to R7+44. FUN_020308E4 is called with the
            // pointer reloaded from sp+52.
            L50:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x022808C0U, 7, true);
            Memory.Write32(ctx.R7 + 40U, ctx.R0);
            ctx.R0 = 10U;
            result = ctx.R0 << 12;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0U;
            ctx.C = (ctx.R0 & 1048576U) != 0U;
            ctx.R0 = result;
            Memory.Write32(ctx.R7 + 44U, ctx.R0);
            ctx.R0 = Word(ctx.R13 + 52U);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020308E4U, true);
            ctx.R14 = 0x022808D9U;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x022808D8U);
            Funcs.FUN_020308E4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x022808D8U)) return;
            // R6 is incremented, and the loop repeats while it is below 4.
            L51:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x022808C0U, 3, true);
            ctx.R6 = ctx.R6 + 1U;
            lhs = ctx.R6;
            rhs = 4U;
            result = lhs - rhs;
            ctx.N = (int)result < 0;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02280882U, true);
                goto L42;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x022808C0U, 1, true) + CPUTiming.FetchCycles(0x022808E0U, 9, true);
            // Sixth group: [R5+12] is kept at sp+44 and [R5+16] at sp+48. R2 starts at 0 and
            // becomes 1 when the signed byte at R4+3674 has any of bits 0, 2 or 4 set (mask 21).
            ctx.R0 = Word(ctx.R5 + 12U);
            ctx.R2 = 0U;
            Memory.Write32(ctx.R13 + 44U, ctx.R0);
            ctx.R0 = Word(ctx.R5 + 16U);
            Memory.Write32(ctx.R13 + 48U, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02280948U);
            ctx.R0 = 3674U;
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R4 + ctx.R0);
            ctx.R0 = 21U;
            result = ctx.R0 & ctx.R1;
            ctx.Z = result == 0U;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x022808F4U, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x022808E0U, 1, true);
                ctx.R2 = 1U;
            }
            // The two conditional moves at L52 and L53 invert R2 into R0 and then copy it into R3.
            // Net effect: R3 = 1 only when none of the three bits is set. Example: a byte of 0x04
            // gives R2 = 1, R0 = 0, R3 = 0.
            L52:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x022808E0U, 3, true);
            ctx.R0 = 1U;
            result = ctx.R2;
            ctx.Z = result == 0U;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x022808FCU, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x022808E0U, 1, true);
                ctx.R0 = 0U;
            }
            L53:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x022808E0U, 2, true) + CPUTiming.FetchCycles(0x02280900U, 1, true);
            ctx.R3 = 1U;
            result = ctx.R0;
            ctx.Z = result == 0U;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02280904U, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02280900U, 1, true);
                ctx.R3 = 0U;
            }
            // Bit 3 of the word at [sp+44]+416 is cleared and then replaced with R3.
            L54:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280900U, 13, true);
            ctx.R1 = 26U;
            ctx.R0 = Word(ctx.R13 + 44U);
            ctx.R1 = ctx.R1 << 4;
            ctx.R2 = Word(ctx.R0 + ctx.R1);
            ctx.R0 = 8U;
            ctx.R2 = ctx.R2 & ~ctx.R0;
            // Shifting left by 31 and then right by 28 keeps only bit 0 of R3 and moves it to bit
            // 3. Worked: R3 = 1 gives 0x80000000 and then 8.
            ctx.R0 = ctx.R3 << 31;
            ctx.R0 = ctx.R0 >> 28;
            ctx.R2 = ctx.R2 | ctx.R0;
            ctx.R0 = Word(ctx.R13 + 44U);
            Memory.Write32(ctx.R0 + ctx.R1, ctx.R2);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02280948U);
            // R0 = 3674 must still hold at L55, which uses it as the byte offset. The jump charge
            // is the only step between them, so a resume at L55 depends on ctx.R0 already holding
            // 3674.
            ctx.R0 = 3674U;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0228094CU, true);
            // The same pattern with mask 10, bits 1 and 3. R2 ends as 1 only when both bits are
            // clear, and that bit goes into bit 3 of the word at [sp+48]+416.
            L55:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280940U, 5, true);
            ctx.R2 = 0U;
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R4 + ctx.R0);
            ctx.R0 = 10U;
            result = ctx.R0 & ctx.R1;
            ctx.Z = result == 0U;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02280958U, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02280940U, 1, true);
                ctx.R2 = 1U;
            }
            L56:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280940U, 3, true);
            ctx.R0 = 1U;
            result = ctx.R2;
            ctx.Z = result == 0U;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02280960U, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02280940U, 1, true);
                ctx.R0 = 0U;
            }
            L57:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280960U, 3, true);
            ctx.R2 = 1U;
            result = ctx.R0;
            ctx.Z = result == 0U;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02280968U, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02280960U, 1, true);
                ctx.R2 = 0U;
            }
            // R7 is loaded with 416 for the word access here, and then reduced by 64 to 352 for
            // the loop below. R6 restarts at 0.
            L58:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280960U, 12, true) + CPUTiming.FetchCycles(0x02280980U, 1, true);
            ctx.R7 = 26U;
            ctx.R0 = Word(ctx.R13 + 48U);
            ctx.R7 = ctx.R7 << 4;
            ctx.R1 = Word(ctx.R0 + ctx.R7);
            ctx.R0 = 8U;
            ctx.R1 = ctx.R1 & ~ctx.R0;
            ctx.R0 = ctx.R2 << 31;
            ctx.R0 = ctx.R0 >> 28;
            ctx.R1 = ctx.R1 | ctx.R0;
            ctx.R0 = Word(ctx.R13 + 48U);
            ctx.R6 = 0U;
            Memory.Write32(ctx.R0 + ctx.R7, ctx.R1);
            lhs = ctx.R7;
            rhs = 64U;
            result = lhs - rhs;
            ctx.C = lhs >= rhs;
            ctx.R7 = result;
            // For each bit R6 from 0 to 4 of the byte at R4+3674, a clear bit skips the pass.
            L59:;
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02280980U, 6, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02280982U);
            if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02280982U);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02280C14U);
            ctx.R0 = 3674U;
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R4 + ctx.R0);
            ctx.R0 = 1U;
            ctx.R0 = LSL(ctx.R0, ctx.R6 & 255U);
            result = ctx.R0 & ctx.R1;
            ctx.Z = result == 0U;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x022809EAU, true);
                goto L69;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280980U, 2, true);
            // Bits 1 and 3 select the object kept at sp+48 (L60), and bits 0, 2 and 4 select the
            // one at sp+44 (L61). This matches the masks 10 and 21 above. Example: R6 = 2 uses
            // sp+44.
            result = ctx.R6 - 1U;
            ctx.Z = result == 0U;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02280996U, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02280980U, 2, true);
                result = ctx.R6 - 3U;
                ctx.Z = result == 0U;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0228099AU, true);
                    goto L61;
                }
            }
            L60:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280980U, 2, true);
            ctx.R0 = Word(ctx.R13 + 48U);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0228099CU, true);
            goto L62;
            L61:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280980U, 1, true);
            ctx.R0 = Word(ctx.R13 + 44U);
            // The chosen pointer goes to sp+16, and the pointer plus 352 goes to sp+28. Its +36
            // gets 214 << 12 = 876544.
            L62:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280980U, 2, true) + CPUTiming.FetchCycles(0x022809A0U, 10, true);
            Memory.Write32(ctx.R13 + 16U, ctx.R0);
            ctx.R0 = Word(ctx.R13 + 16U);
            ctx.R1 = 214U;
            ctx.R0 = ctx.R0 + ctx.R7;
            ctx.R1 = ctx.R1 << 12;
            Memory.Write32(ctx.R13 + 28U, ctx.R0);
            Memory.Write32(ctx.R0 + 36U, ctx.R1);
            // R6*24 + 45 is 45 to 141 for R6 = 0 to 4, so these values take the FUN_02018F44
            // branch.
            ctx.R0 = 24U;
            result = ctx.R6 * ctx.R0;
            ctx.R0 = result;
            ctx.R0 = ctx.R0 + 45U;
            lhs = ctx.R0;
            rhs = 0U;
            result = lhs - rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0U;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x022809C6U, true);
                goto L65;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x022809A0U, 3, true);
            result = ctx.R0 << 12;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0U;
            ctx.C = (ctx.R0 & 1048576U) != 0U;
            ctx.R0 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020182C8U, false);
            ctx.R14 = 0x022809BBU;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x022809BAU);
            Funcs.FUN_020182C8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x022809BAU)) return;
            L63:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x022809A0U, 3, true) + CPUTiming.FetchCycles(0x022809C0U, 2, true);
            lhs = ctx.R0;
            rhs = 0U;
            result = lhs + rhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R1 = result;
            ctx.R0 = 63U;
            result = ctx.R0 << 24;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0U;
            ctx.C = (ctx.R0 & 256U) != 0U;
            ctx.R0 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02018F44U, false);
            ctx.R14 = 0x022809C5U;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x022809C4U);
            Funcs.FUN_02018F44(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x022809C4U)) return;
            L64:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x022809C0U, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x022809D4U, true);
            goto L67;
            L65:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x022809C0U, 3, true);
            result = ctx.R0 << 12;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0U;
            ctx.C = (ctx.R0 & 1048576U) != 0U;
            ctx.R0 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020182C8U, false);
            ctx.R14 = 0x022809CDU;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x022809CCU);
            Funcs.FUN_020182C8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x022809CCU)) return;
            L66:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x022809C0U, 4, true);
            ctx.R1 = 63U;
            result = ctx.R1 << 24;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0U;
            ctx.C = (ctx.R1 & 256U) != 0U;
            ctx.R1 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02019174U, false);
            ctx.R14 = 0x022809D5U;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x022809D4U);
            Funcs.FUN_02019174(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x022809D4U)) return;
            L67:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x022809C0U, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020189D8U, false);
            ctx.R14 = 0x022809D9U;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x022809D8U);
            Funcs.FUN_020189D8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x022809D8U)) return;
            // The result goes to +40 and 40960 to +44 of the sp+28 target. FUN_020308E4 is called
            // with the chosen pointer from sp+16.
            L68:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x022809C0U, 4, true) + CPUTiming.FetchCycles(0x022809E0U, 5, true);
            ctx.R1 = Word(ctx.R13 + 28U);
            Memory.Write32(ctx.R1 + 40U, ctx.R0);
            ctx.R1 = 10U;
            ctx.R0 = Word(ctx.R13 + 28U);
            result = ctx.R1 << 12;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0U;
            ctx.C = (ctx.R1 & 1048576U) != 0U;
            ctx.R1 = result;
            Memory.Write32(ctx.R0 + 44U, ctx.R1);
            ctx.R0 = Word(ctx.R13 + 16U);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020308E4U, true);
            ctx.R14 = 0x022809EBU;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x022809EAU);
            Funcs.FUN_020308E4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x022809EAU)) return;
            // R6 is incremented, and the loop repeats while it is below 5.
            L69:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x022809E0U, 3, true);
            ctx.R6 = ctx.R6 + 1U;
            lhs = ctx.R6;
            rhs = 5U;
            result = lhs - rhs;
            ctx.N = (int)result < 0;
            ctx.C = lhs >= rhs;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02280982U, true);
                goto L59;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x022809E0U, 5, true);
            // Seventh group: R6 = [R5+100]. Unless the signed byte at R4+3673 equals 1, the
            // FUN_020302FC loop is skipped.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02280C18U);
            ctx.R0 = 3673U;
            ctx.R6 = Word(ctx.R5 + 100U);
            ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R4 + ctx.R0);
            result = ctx.R0 - 1U;
            ctx.Z = result == 0U;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02280A3AU, true);
                goto L72;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x022809E0U, 3, true) + CPUTiming.FetchCycles(0x02280A00U, 4, true);
            // sp+76 first gets R6 and is then overwritten with R6+24. That value is the R0
            // argument of every FUN_020302FC call. sp+80 holds the mask 8.
            ctx.R0 = ctx.R6;
            Memory.Write32(ctx.R13 + 76U, ctx.R0);
            lhs = ctx.R0;
            rhs = 24U;
            result = lhs + rhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R0 = result;
            Memory.Write32(ctx.R13 + 76U, ctx.R0);
            ctx.R0 = 8U;
            ctx.R7 = 0U;
            Memory.Write32(ctx.R13 + 80U, ctx.R0);
            // Before each of the five calls, bit 3 of the word at R6+416 is cleared with the mask
            // reloaded from sp+80. The clearing is repeated because the call in between may change
            // the word.
            L70:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280A00U, 12, true) + CPUTiming.FetchCycles(0x02280A20U, 7, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02280A08U);
            if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02280A08U);
            ctx.R0 = 26U;
            ctx.R0 = ctx.R0 << 4;
            ctx.R1 = Word(ctx.R6 + ctx.R0);
            ctx.R0 = Word(ctx.R13 + 80U);
            ctx.R3 = 1U;
            ctx.R1 = ctx.R1 & ~ctx.R0;
            ctx.R0 = 26U;
            ctx.R0 = ctx.R0 << 4;
            Memory.Write32(ctx.R6 + ctx.R0, ctx.R1);
            ctx.R0 = 0U;
            // Stack arguments: sp+0 = 0 and sp+4 = 1. Register arguments: R0 = [sp+76], R1 = 0, R2
            // = 0 and R3 = 1 << 12 = 4096.
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = 1U;
            Memory.Write32(ctx.R13 + 4U, ctx.R0);
            ctx.R0 = Word(ctx.R13 + 76U);
            ctx.R1 = 0U;
            ctx.R2 = 0U;
            result = ctx.R3 << 12;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0U;
            ctx.C = (ctx.R3 & 1048576U) != 0U;
            ctx.R3 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020302FCU, true);
            ctx.R14 = 0x02280A2FU;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02280A2EU);
            Funcs.FUN_020302FC(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02280A2EU)) return;
            // After each call the byte at R4+3673 is set to 2. After the loop, then, the byte
            // holds 2.
            L71:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280A20U, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02280C18U);
            ctx.R0 = 3673U;
            ctx.R1 = 2U;
            ctx.R7 = ctx.R7 + 1U;
            Memory.Write8(ctx.R4 + ctx.R0, (byte)ctx.R1);
            lhs = ctx.R7;
            rhs = 5U;
            result = lhs - rhs;
            ctx.N = (int)result < 0;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02280A08U, true);
                goto L70;
            }
            // When the byte at R4+3673 is 0, bit 3 of the word at R6+416 is set; any other value
            // leaves it alone. When the loop above just ran, the byte is 2, so the bit is set only
            // when the byte arrived as 0.
            L72:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280A20U, 3, true) + CPUTiming.FetchCycles(0x02280A40U, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02280C18U);
            ctx.R0 = 3673U;
            ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R4 + ctx.R0);
            result = ctx.R0;
            ctx.Z = result == 0U;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02280A4EU, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02280A40U, 6, true);
                ctx.R1 = 26U;
                ctx.R1 = ctx.R1 << 4;
                ctx.R2 = Word(ctx.R6 + ctx.R1);
                ctx.R0 = 8U;
                ctx.R0 = ctx.R0 | ctx.R2;
                Memory.Write32(ctx.R6 + ctx.R1, ctx.R0);
            }
            // R6+352 is kept at sp+24, and R7 counts 0 to 2.
            L73:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280A40U, 5, true);
            ctx.R0 = 22U;
            ctx.R0 = ctx.R0 << 4;
            ctx.R0 = ctx.R6 + ctx.R0;
            ctx.R7 = 0U;
            Memory.Write32(ctx.R13 + 24U, ctx.R0);
            // R0 is 245 when R7 equals 1 and 239 otherwise.
            L74:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280A40U, 3, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02280A58U);
            if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02280A58U);
            ctx.R0 = 245U;
            result = ctx.R7 - 1U;
            ctx.Z = result == 0U;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02280A60U, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02280A40U, 1, true);
                ctx.R0 = 239U;
            }
            // Both candidates are positive, so for these values the signed test does not branch to
            // L79. L79 to L81 are reached only through the resume list or the return dispatch.
            L75:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280A60U, 2, true);
            lhs = ctx.R0;
            rhs = 0U;
            result = lhs - rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0U;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02280A7EU, true);
                goto L79;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280A60U, 3, true);
            ctx.R0 = 245U;
            lhs = ctx.R7;
            rhs = 1U;
            result = lhs - rhs;
            ctx.Z = result == 0U;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02280A6CU, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02280A60U, 1, true);
                ctx.R0 = 239U;
            }
            // The same choice is made again, because R0 was already loaded when the test ran.
            // Shifted, 245 gives 1003520 and 239 gives 978944.
            L76:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280A60U, 3, true);
            result = ctx.R0 << 12;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0U;
            ctx.C = (ctx.R0 & 1048576U) != 0U;
            ctx.R0 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020182C8U, false);
            ctx.R14 = 0x02280A73U;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02280A72U);
            Funcs.FUN_020182C8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02280A72U)) return;
            L77:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280A60U, 5, true);
            lhs = ctx.R0;
            rhs = 0U;
            result = lhs + rhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R1 = result;
            ctx.R0 = 63U;
            result = ctx.R0 << 24;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0U;
            ctx.C = (ctx.R0 & 256U) != 0U;
            ctx.R0 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02018F44U, false);
            ctx.R14 = 0x02280A7DU;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02280A7CU);
            Funcs.FUN_02018F44(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02280A7CU)) return;
            L78:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280A60U, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02280A94U, true);
            goto L82;
            L79:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280A60U, 1, true) + CPUTiming.FetchCycles(0x02280A80U, 2, true);
            ctx.R0 = 245U;
            lhs = ctx.R7;
            rhs = 1U;
            result = lhs - rhs;
            ctx.Z = result == 0U;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02280A86U, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02280A80U, 1, true);
                ctx.R0 = 239U;
            }
            L80:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280A80U, 3, true);
            result = ctx.R0 << 12;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0U;
            ctx.C = (ctx.R0 & 1048576U) != 0U;
            ctx.R0 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020182C8U, false);
            ctx.R14 = 0x02280A8DU;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02280A8CU);
            Funcs.FUN_020182C8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02280A8CU)) return;
            L81:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280A80U, 4, true);
            ctx.R1 = 63U;
            result = ctx.R1 << 24;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0U;
            ctx.C = (ctx.R1 & 256U) != 0U;
            ctx.R1 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02019174U, false);
            ctx.R14 = 0x02280A95U;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02280A94U);
            Funcs.FUN_02019174(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02280A94U)) return;
            L82:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280A80U, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020189D8U, false);
            ctx.R14 = 0x02280A99U;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02280A98U);
            Funcs.FUN_020189D8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02280A98U)) return;
            // In this group +36 receives the chain result rather than a constant.
            L83:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280A80U, 4, true) + CPUTiming.FetchCycles(0x02280AA0U, 3, true);
            ctx.R1 = Word(ctx.R13 + 24U);
            Memory.Write32(ctx.R1 + 36U, ctx.R0);
            // R7*36 + 56 gives 56, 92 and 128 for R7 = 0 to 2, all positive, so the FUN_02018F44
            // branch handles them.
            ctx.R0 = 36U;
            result = ctx.R7 * ctx.R0;
            ctx.R0 = result;
            ctx.R0 = ctx.R0 + 56U;
            lhs = ctx.R0;
            rhs = 0U;
            result = lhs - rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0U;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02280AB8U, true);
                goto L86;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280AA0U, 3, true);
            result = ctx.R0 << 12;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0U;
            ctx.C = (ctx.R0 & 1048576U) != 0U;
            ctx.R0 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020182C8U, false);
            ctx.R14 = 0x02280AADU;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02280AACU);
            Funcs.FUN_020182C8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02280AACU)) return;
            L84:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280AA0U, 5, true);
            lhs = ctx.R0;
            rhs = 0U;
            result = lhs + rhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R1 = result;
            ctx.R0 = 63U;
            result = ctx.R0 << 24;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0U;
            ctx.C = (ctx.R0 & 256U) != 0U;
            ctx.R0 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02018F44U, false);
            ctx.R14 = 0x02280AB7U;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02280AB6U);
            Funcs.FUN_02018F44(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02280AB6U)) return;
            L85:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280AA0U, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02280AC6U, true);
            goto L88;
            L86:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280AA0U, 3, true);
            result = ctx.R0 << 12;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0U;
            ctx.C = (ctx.R0 & 1048576U) != 0U;
            ctx.R0 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020182C8U, false);
            ctx.R14 = 0x02280ABFU;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02280ABEU);
            Funcs.FUN_020182C8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02280ABEU)) return;
            L87:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280AA0U, 1, true) + CPUTiming.FetchCycles(0x02280AC0U, 3, true);
            ctx.R1 = 63U;
            result = ctx.R1 << 24;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0U;
            ctx.C = (ctx.R1 & 256U) != 0U;
            ctx.R1 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02019174U, false);
            ctx.R14 = 0x02280AC7U;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02280AC6U);
            Funcs.FUN_02019174(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02280AC6U)) return;
            L88:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280AC0U, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020189D8U, false);
            ctx.R14 = 0x02280ACBU;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02280ACAU);
            Funcs.FUN_020189D8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02280ACAU)) return;
            // The result goes to +40 and 40960 to +44. FUN_020308E4 is called with R6.
            L89:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280AC0U, 9, true);
            ctx.R1 = Word(ctx.R13 + 24U);
            Memory.Write32(ctx.R1 + 40U, ctx.R0);
            ctx.R1 = 10U;
            ctx.R0 = Word(ctx.R13 + 24U);
            ctx.R1 = ctx.R1 << 12;
            Memory.Write32(ctx.R0 + 44U, ctx.R1);
            lhs = ctx.R6;
            rhs = 0U;
            result = lhs + rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0U;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R0 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020308E4U, true);
            ctx.R14 = 0x02280ADDU;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02280ADCU);
            Funcs.FUN_020308E4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02280ADCU)) return;
            // R7 is incremented, and the loop repeats while it is below 3.
            L90:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280AC0U, 2, true) + CPUTiming.FetchCycles(0x02280AE0U, 1, true);
            ctx.R7 = ctx.R7 + 1U;
            lhs = ctx.R7;
            rhs = 3U;
            result = lhs - rhs;
            ctx.N = (int)result < 0;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02280A58U, true);
                goto L74;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280AE0U, 6, true);
            // Eighth group: [R5+36] is kept at sp+40, R6 is that pointer plus 352, and R7 counts 0
            // to 4.
            ctx.R0 = Word(ctx.R5 + 36U);
            ctx.R1 = 22U;
            ctx.R1 = ctx.R1 << 4;
            Memory.Write32(ctx.R13 + 40U, ctx.R0);
            ctx.R7 = 0U;
            ctx.R6 = ctx.R0 + ctx.R1;
            L91:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280AE0U, 6, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02280AEEU);
            if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02280AEEU);
            // The byte read is R4 + 3663 + 2*R7, so passes 0 to 4 read offsets 3663, 3665, 3667,
            // 3669 and 3671. The byte is signed, and values of 0 or less take the FUN_02019174
            // branch.
            ctx.R0 = ctx.R7 << 1;
            ctx.R1 = ctx.R4 + ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02280C1CU);
            ctx.R0 = 3663U;
            ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R1 + ctx.R0);
            lhs = ctx.R0;
            rhs = 0U;
            result = lhs - rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0U;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02280B0CU, true);
                goto L94;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280AE0U, 3, true);
            result = ctx.R0 << 12;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0U;
            ctx.C = (ctx.R0 & 1048576U) != 0U;
            ctx.R0 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020182C8U, false);
            ctx.R14 = 0x02280B01U;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02280B00U);
            Funcs.FUN_020182C8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02280B00U)) return;
            L92:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280B00U, 5, true);
            lhs = ctx.R0;
            rhs = 0U;
            result = lhs + rhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R1 = result;
            ctx.R0 = 63U;
            result = ctx.R0 << 24;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0U;
            ctx.C = (ctx.R0 & 256U) != 0U;
            ctx.R0 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02018F44U, false);
            ctx.R14 = 0x02280B0BU;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02280B0AU);
            Funcs.FUN_02018F44(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02280B0AU)) return;
            L93:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280B00U, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02280B1AU, true);
            goto L96;
            L94:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280B00U, 3, true);
            result = ctx.R0 << 12;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0U;
            ctx.C = (ctx.R0 & 1048576U) != 0U;
            ctx.R0 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020182C8U, false);
            ctx.R14 = 0x02280B13U;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02280B12U);
            Funcs.FUN_020182C8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02280B12U)) return;
            L95:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280B00U, 4, true);
            ctx.R1 = 63U;
            result = ctx.R1 << 24;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0U;
            ctx.C = (ctx.R1 & 256U) != 0U;
            ctx.R1 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02019174U, false);
            ctx.R14 = 0x02280B1BU;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02280B1AU);
            Funcs.FUN_02019174(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02280B1AU)) return;
            L96:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280B00U, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020189D8U, false);
            ctx.R14 = 0x02280B1FU;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02280B1EU);
            Funcs.FUN_020189D8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02280B1EU)) return;
            // The first chain's result goes to R6+36. A second chain then runs on R7*24 + 45,
            // which is positive for R7 = 0 to 4.
            L97:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280B00U, 1, true) + CPUTiming.FetchCycles(0x02280B20U, 5, true);
            Memory.Write32(ctx.R6 + 36U, ctx.R0);
            ctx.R0 = 24U;
            result = ctx.R7 * ctx.R0;
            ctx.R0 = result;
            ctx.R0 = ctx.R0 + 45U;
            lhs = ctx.R0;
            rhs = 0U;
            result = lhs - rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0U;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02280B3CU, true);
                goto L100;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280B20U, 3, true);
            result = ctx.R0 << 12;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0U;
            ctx.C = (ctx.R0 & 1048576U) != 0U;
            ctx.R0 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020182C8U, false);
            ctx.R14 = 0x02280B31U;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02280B30U);
            Funcs.FUN_020182C8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02280B30U)) return;
            L98:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280B20U, 5, true);
            lhs = ctx.R0;
            rhs = 0U;
            result = lhs + rhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R1 = result;
            ctx.R0 = 63U;
            result = ctx.R0 << 24;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0U;
            ctx.C = (ctx.R0 & 256U) != 0U;
            ctx.R0 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02018F44U, false);
            ctx.R14 = 0x02280B3BU;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02280B3AU);
            Funcs.FUN_02018F44(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02280B3AU)) return;
            L99:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280B20U, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02280B4AU, true);
            goto L102;
            L100:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280B20U, 2, true) + CPUTiming.FetchCycles(0x02280B40U, 1, true);
            result = ctx.R0 << 12;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0U;
            ctx.C = (ctx.R0 & 1048576U) != 0U;
            ctx.R0 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020182C8U, false);
            ctx.R14 = 0x02280B43U;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02280B42U);
            Funcs.FUN_020182C8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02280B42U)) return;
            L101:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280B40U, 4, true);
            ctx.R1 = 63U;
            result = ctx.R1 << 24;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0U;
            ctx.C = (ctx.R1 & 256U) != 0U;
            ctx.R1 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02019174U, false);
            ctx.R14 = 0x02280B4BU;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02280B4AU);
            Funcs.FUN_02019174(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02280B4AU)) return;
            L102:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280B40U, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020189D8U, false);
            ctx.R14 = 0x02280B4FU;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02280B4EU);
            Funcs.FUN_020189D8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02280B4EU)) return;
            // The second result goes to +40 and 40960 to +44. FUN_020308E4 is called with the
            // pointer from sp+40.
            L103:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280B40U, 7, true);
            Memory.Write32(ctx.R6 + 40U, ctx.R0);
            ctx.R0 = 10U;
            result = ctx.R0 << 12;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0U;
            ctx.C = (ctx.R0 & 1048576U) != 0U;
            ctx.R0 = result;
            Memory.Write32(ctx.R6 + 44U, ctx.R0);
            ctx.R0 = Word(ctx.R13 + 40U);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020308E4U, true);
            ctx.R14 = 0x02280B5DU;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02280B5CU);
            Funcs.FUN_020308E4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02280B5CU)) return;
            // R7 is incremented, and the loop repeats while it is below 5.
            L104:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280B40U, 2, true) + CPUTiming.FetchCycles(0x02280B60U, 1, true);
            ctx.R7 = ctx.R7 + 1U;
            lhs = ctx.R7;
            rhs = 5U;
            result = lhs - rhs;
            ctx.N = (int)result < 0;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02280AEEU, true);
                goto L91;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280B60U, 11, true);
            // After the loop, R6+36 is overwritten with 75 << 14 = 1228800. The write comes after
            // the group's last FUN_020308E4 call.
            ctx.R0 = 75U;
            ctx.R0 = ctx.R0 << 14;
            Memory.Write32(ctx.R6 + 36U, ctx.R0);
            // [R5+96] and [R5+112] are stored at sp+84 and sp+88, forming a two-entry pointer
            // table indexed below by R6 << 2.
            ctx.R0 = Word(ctx.R5 + 96U);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02280C20U);
            ctx.R1 = 3693U;
            Memory.Write32(ctx.R13 + 84U, ctx.R0);
            ctx.R0 = Word(ctx.R5 + 112U);
            Memory.Write32(ctx.R13 + 88U, ctx.R0);
            // When the unsigned byte at R4+3693 is nonzero, the signed byte at R4+3692 (3693 - 1)
            // is incremented once for this call.
            ctx.R0 = Memory.Read8(ctx.R4 + ctx.R1);
            result = ctx.R0;
            ctx.Z = result == 0U;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02280B82U, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02280B60U, 4, true) + CPUTiming.FetchCycles(0x02280B80U, 1, true);
                ctx.R0 = ctx.R1 - 1U;
                ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R4 + ctx.R0);
                ctx.R2 = ctx.R0 + 1U;
                ctx.R0 = ctx.R1 - 1U;
                Memory.Write8(ctx.R4 + ctx.R0, (byte)ctx.R2);
            }
            // R7 holds the offset 3693, and R6 counts 0 to 1 over the two table pointers.
            L105:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280B80U, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02280C24U);
            ctx.R0 = 3692U;
            ctx.R6 = 0U;
            ctx.R7 = ctx.R0 + 1U;
            // A zero byte at R4+3693 sends the pass to L109. Otherwise, a counter above 20 is
            // reset to 0.
            L106:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280B80U, 3, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02280B88U);
            if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02280B88U);
            ctx.R0 = Memory.Read8(ctx.R4 + ctx.R7);
            result = ctx.R0;
            ctx.Z = result == 0U;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02280BBAU, true);
                goto L109;
            }
            // Worked: a counter that reached 21 is reset on pass 0, so both passes see 0. The
            // counter then cycles through 1 to 20 and 0.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280B80U, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02280C24U);
            ctx.R0 = 3692U;
            ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R4 + ctx.R0);
            lhs = ctx.R0;
            rhs = 20U;
            result = lhs - rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0U;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02280B9CU, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02280B80U, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02280C24U);
                ctx.R0 = 3692U;
                ctx.R1 = 0U;
                Memory.Write8(ctx.R4 + ctx.R0, (byte)ctx.R1);
            }
            // The counter is read again and R0 is set to sp+84. A plain register assignment leaves
            // the flags alone, so both branches index the table from there.
            L107:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280B80U, 2, true) + CPUTiming.FetchCycles(0x02280BA0U, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02280C24U);
            ctx.R0 = 3692U;
            ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R4 + ctx.R0);
            lhs = ctx.R0;
            rhs = 10U;
            result = lhs - rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0U;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
            ctx.R0 = ctx.R13 + 84U;
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02280BB0U, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02280BA0U, 5, true);
                ctx.R1 = ctx.R6 << 2;
                ctx.R0 = Word(ctx.R0 + ctx.R1);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02280C28U);
                ctx.R1 = 0x022824F0U;
                lhs = ctx.R0;
                rhs = 24U;
                result = lhs + rhs;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0U;
                ctx.C = result < lhs;
                ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                ctx.R0 = result;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02280BCEU, true);
                goto L110;
            }
            // A counter of 10 or less pairs the table pointer plus 24 with 0x022824E8. The other
            // branch above uses 0x022824F0 for 11 to 20. Example: 10 incremented to 11 takes
            // 0x022824F0.
            L108:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280BA0U, 5, true);
            ctx.R1 = ctx.R6 << 2;
            ctx.R0 = Word(ctx.R0 + ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02280C2CU);
            ctx.R1 = 0x022824E8U;
            lhs = ctx.R0;
            rhs = 24U;
            result = lhs + rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0U;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R0 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02280BCEU, true);
            goto L110;
            // With the byte at R4+3693 equal to zero, the word at pointer+68 is compared with 158
            // << 12 = 647168.
            L109:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280BA0U, 3, true) + CPUTiming.FetchCycles(0x02280BC0U, 5, true);
            ctx.R1 = ctx.R6 << 2;
            ctx.R0 = ctx.R13 + 84U;
            ctx.R0 = Word(ctx.R0 + ctx.R1);
            ctx.R1 = 158U;
            ctx.R2 = Word(ctx.R0 + 68U);
            ctx.R1 = ctx.R1 << 12;
            lhs = ctx.R2;
            rhs = ctx.R1;
            result = lhs - rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0U;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
            // A word at or below 647168 skips the call for this pass. A larger one calls
            // FUN_02030140 with pointer+24 and 0x022824CC.
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02280BD2U, true);
                goto L111;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280BC0U, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02280C30U);
            ctx.R1 = 0x022824CCU;
            lhs = ctx.R0;
            rhs = 24U;
            result = lhs + rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0U;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R0 = result;
            // All three selections meet here and call FUN_02030140 with R0 = pointer+24 and R1 =
            // the chosen guest address.
            L110:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280BC0U, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02030140U, true);
            ctx.R14 = 0x02280BD3U;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02280BD2U);
            Funcs.FUN_02030140(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02280BD2U)) return;
            // R6 is incremented, and the loop repeats while it is below 2.
            L111:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280BC0U, 3, true);
            ctx.R6 = ctx.R6 + 1U;
            lhs = ctx.R6;
            rhs = 2U;
            result = lhs - rhs;
            ctx.N = (int)result < 0;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02280B88U, true);
                goto L106;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280BC0U, 4, true) + CPUTiming.FetchCycles(0x02280BE0U, 10, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02280C34U);
            // First OV3_FUN_02280444 call: R0 = R5, R1 = the byte at R4+3662 (3612 + 50), R2 = 63
            // and R3 = 3. The stack arguments are R4+3612 at sp+0, 16 at sp+4 and R4 at sp+8.
            ctx.R6 = 3612U;
            ctx.R2 = 63U;
            ctx.R0 = ctx.R4 + ctx.R6;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = 16U;
            Memory.Write32(ctx.R13 + 4U, ctx.R0);
            ctx.R1 = ctx.R6;
            Memory.Write32(ctx.R13 + 8U, ctx.R4);
            ctx.R1 = ctx.R1 + 50U;
            ctx.R1 = Memory.Read8(ctx.R4 + ctx.R1);
            lhs = ctx.R5;
            rhs = 0U;
            result = lhs + rhs;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R0 = result;
            result = 3U;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0U;
            ctx.R3 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02280444U, true);
            ctx.R14 = 0x02280BF5U;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02280BF4U);
            Funcs.OV3_FUN_02280444(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02280BF4U)) return;
            // The returned R0 is stored as a halfword at R4+3660. R1 takes the offset 3612 + 48
            // before R6 drops to 3484, so the store must come after R1 is computed.
            L112:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280BE0U, 6, true) + CPUTiming.FetchCycles(0x02280C00U, 8, true);
            ctx.R1 = ctx.R6;
            ctx.R1 = ctx.R1 + 48U;
            ctx.R6 = ctx.R6 - 128U;
            Memory.Write16(ctx.R4 + ctx.R1, (ushort)ctx.R0);
            ctx.R0 = ctx.R4 + ctx.R6;
            Memory.Write32(ctx.R13, ctx.R0);
            // Second call: R3 = 8 is also the stack word at sp+4. sp+0 holds R4+3484 and sp+8
            // holds R4. R1 is the incoming R2 saved at sp+12, and R2 = 230. Its R0 result is left
            // as this routine's R0.
            ctx.R3 = 8U;
            Memory.Write32(ctx.R13 + 4U, ctx.R3);
            Memory.Write32(ctx.R13 + 8U, ctx.R4);
            ctx.R1 = Word(ctx.R13 + 12U);
            lhs = ctx.R5;
            rhs = 0U;
            result = lhs + rhs;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R0 = result;
            result = 230U;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0U;
            ctx.R2 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02280444U, true);
            ctx.R14 = 0x02280C11U;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02280C10U);
            Funcs.OV3_FUN_02280444(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02280C10U)) return;
            // Epilogue: the 120-byte frame is released, and the six pushed words are read back.
            // The first five refill R3 to R7, and the sixth becomes the return target. The
            // SequentialSaving amount is subtracted, and R13 ends 24 bytes higher, at its entry
            // value.
            L113:;
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02280C00U, 2, true);
            ctx.R13 = ctx.R13 + 120U;
            uint sp = ctx.R13;
            uint popAddr = sp;
            ctx.R3 = Memory.Read32(popAddr);
            ctx.R4 = Memory.Read32(popAddr + 4U);
            ctx.R5 = Memory.Read32(popAddr + 8U);
            ctx.R6 = Memory.Read32(popAddr + 12U);
            ctx.R7 = Memory.Read32(popAddr + 16U);
            uint returnTarget = Memory.Read32(popAddr + 20U);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddr, 6, false);
            ctx.R13 = sp + 24U;
            // The jump cost is charged for the popped target, with bit 0 of the target passed as
            // the second argument.
            Scheduler.Cycles += CPUTiming.JumpCycles(returnTarget, (returnTarget & 1U) != 0U);
            // A target that matches the entry link value, ignoring bit 0, falls through to the
            // CPSR write and returns. Any other target that matches a label here resumes at that
            // label with the registers just popped.
            if ((returnTarget & ~1U) != __savedReturn)
            {
                switch (returnTarget & ~1U)
                {
                    case 0x022805FAU: goto L0;
                    case 0x02280606U: goto L1;
                    case 0x0228063CU: goto L2;
                    case 0x02280662U: goto L5;
                    case 0x0228067EU: goto L6;
                    case 0x022806A0U: goto L9;
                    case 0x022806AEU: goto L11;
                    case 0x022806F4U: goto L15;
                    case 0x0228070AU: goto L16;
                    case 0x02280716U: goto L17;
                    case 0x02280732U: goto L19;
                    case 0x02280748U: goto L20;
                    case 0x0228077AU: goto L23;
                    case 0x02280788U: goto L25;
                    case 0x0228079EU: goto L27;
                    case 0x022807BCU: goto L28;
                    case 0x022807E0U: goto L30;
                    case 0x022807E4U: goto L31;
                    case 0x022807F0U: goto L32;
                    case 0x02280820U: goto L35;
                    case 0x0228082EU: goto L37;
                    case 0x02280842U: goto L39;
                    case 0x0228084EU: goto L40;
                    case 0x02280878U: goto L41;
                    case 0x02280882U: goto L42;
                    case 0x02280898U: goto L44;
                    case 0x022808B8U: goto L47;
                    case 0x022808C6U: goto L49;
                    case 0x022808D8U: goto L51;
                    case 0x022808F4U: goto L52;
                    case 0x022808FCU: goto L53;
                    case 0x02280904U: goto L54;
                    case 0x0228094CU: goto L55;
                    case 0x02280958U: goto L56;
                    case 0x02280960U: goto L57;
                    case 0x02280968U: goto L58;
                    case 0x02280982U: goto L59;
                    case 0x02280996U: goto L60;
                    case 0x0228099AU: goto L61;
                    case 0x0228099CU: goto L62;
                    case 0x022809C6U: goto L65;
                    case 0x022809D4U: goto L67;
                    case 0x022809EAU: goto L69;
                    case 0x02280A08U: goto L70;
                    case 0x02280A3AU: goto L72;
                    case 0x02280A4EU: goto L73;
                    case 0x02280A58U: goto L74;
                    case 0x02280A60U: goto L75;
                    case 0x02280A6CU: goto L76;
                    case 0x02280A7EU: goto L79;
                    case 0x02280A86U: goto L80;
                    case 0x02280A94U: goto L82;
                    case 0x02280AB8U: goto L86;
                    case 0x02280AC6U: goto L88;
                    case 0x02280AEEU: goto L91;
                    case 0x02280B0CU: goto L94;
                    case 0x02280B1AU: goto L96;
                    case 0x02280B3CU: goto L100;
                    case 0x02280B4AU: goto L102;
                    case 0x02280B82U: goto L105;
                    case 0x02280B88U: goto L106;
                    case 0x02280B9CU: goto L107;
                    case 0x02280BB0U: goto L108;
                    case 0x02280BBAU: goto L109;
                    case 0x02280BCEU: goto L110;
                    case 0x02280BD2U: goto L111;
                }
                // Range check on the target with bit 0 cleared: subtracting 0x022805E6 and
                // comparing the difference with 0x652 accepts 0x022805E6 up to 0x02280C37. An
                // address below the start wraps to a large value and fails. Example: 0x02280700
                // gives 0x11A, has no case above, and so throws JumpError.
                if ((returnTarget & ~1U) - 0x022805E6U < 0x652U)
                    throw LibRecomp.ARM9.Recomp.JumpError("OV3_FUN_022805E4", 0x02280C12U, returnTarget);
                // A target outside this routine goes to IndirectJump with ctx, followed by
                // TailJump with R14 as read here and the saved entry link value.
                uint returnAddress = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, returnTarget);
                LibRecomp.ARM9.Recomp.TailJump(ctx, returnAddress, __savedReturn);
            }

            // Copies bit 0 of the return address into CPSR bit 5 (0x20) and keeps every other CPSR
            // bit, with 0xFF passed as the field mask. A return address ending in 1 sets the
            // bit, and an even return address clears it.
            ctx.WriteCPSR(ctx.CPSR & ~0x20U | (returnTarget & 1U) << 5, 0xFF);
        }
    }
}
