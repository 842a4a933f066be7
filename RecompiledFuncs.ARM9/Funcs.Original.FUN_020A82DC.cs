/*
 * Runs one ARM routine against a RecompContext register file, adding its fetch, load and branch
 * costs to Scheduler.Cycles and letting scheduler events run at block starts and loop heads. The
 * object passed in R0 stays in R5, R1 and R3 move to R6 and R4, and R2 is kept in the first stack
 * word. It branches on a flag byte in the object, on the result of FUN_020AC2EC, and on which of
 * two constants the word behind R3 holds. On one path it requests a block sized from two counts
 * through FUN_020A8BA0 and fills two arrays of eight-byte slots in it. Each path leaves through
 * one epilogue: the early exit taken when the flag byte is set returns 0, and the rest return 1.
 */
using LibRecomp;
using static LibRecomp.ARM9.Recomp;
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Loads = LibRecomp.ARM9.Loads;
using Memory = NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original {
            /// <summary>
            /// Besides R0 to R3, it reads one byte from the caller's stack (see L4). Each outer
            /// call is wrapped in PushActiveCall and PopActiveCall, and a label follows each call
            /// so that execution can re-enter right after it.
            /// </summary>
            public static void FUN_020A82DC(RecompContext ctx)
    {
            NoteEntry(34243292u);
            // The Thumb bit is cleared so that the epilogue can compare the popped target with
            // this value while ignoring the low bit.
            var __origReturnAddr = ctx.R14 & ~1u;
            // Each checked address is either the return point of a call made here or a branch
            // target in this routine. The first address that TakePendingResume accepts picks the
            // label to continue at. The prologue and its stack writes are skipped, so re-entry
            // relies on the registers and stack already holding the state of that point.
            if (HasPendingResume) {
                if (TakePendingResume(34243328u)) goto L0;
                if (TakePendingResume(34243332u)) goto L1;
                if (TakePendingResume(34243344u)) goto L2;
                if (TakePendingResume(34243372u)) goto L3;
                if (TakePendingResume(34243376u)) goto L4;
                if (TakePendingResume(34243400u)) goto L5;
                if (TakePendingResume(34243412u)) goto L6;
                if (TakePendingResume(34243420u)) goto L7;
                if (TakePendingResume(34243440u)) goto L8;
                if (TakePendingResume(34243442u)) goto L9;
                if (TakePendingResume(34243450u)) goto L10;
                if (TakePendingResume(34243464u)) goto L11;
                if (TakePendingResume(34243466u)) goto L12;
                if (TakePendingResume(34243490u)) goto L13;
                if (TakePendingResume(34243498u)) goto L14;
                if (TakePendingResume(34243536u)) goto L15;
                if (TakePendingResume(34243554u)) goto L16;
                if (TakePendingResume(34243564u)) goto L17;
                if (TakePendingResume(34243570u)) goto L18;
                if (TakePendingResume(34243590u)) goto L19;
                if (TakePendingResume(34243612u)) goto L20;
                if (TakePendingResume(34243624u)) goto L21;
                if (TakePendingResume(34243626u)) goto L22;
                if (TakePendingResume(34243640u)) goto L23;
                if (TakePendingResume(34243652u)) goto L24;
                if (TakePendingResume(34243654u)) goto L25;
                if (TakePendingResume(34243672u)) goto L26;
                if (TakePendingResume(34243676u)) goto L27;
                if (TakePendingResume(34243692u)) goto L28;
                if (TakePendingResume(34243694u)) goto L29;
                if (TakePendingResume(34243704u)) goto L30;
                if (TakePendingResume(34243720u)) goto L31;
                if (TakePendingResume(34243722u)) goto L32;
                if (TakePendingResume(34243750u)) goto L33;
                if (TakePendingResume(34243768u)) goto L34;
                if (TakePendingResume(34243778u)) goto L35;
                if (TakePendingResume(34243784u)) goto L36;
                if (TakePendingResume(34243798u)) goto L37;
                if (TakePendingResume(34243814u)) goto L38;
                if (TakePendingResume(34243822u)) goto L39;
                if (TakePendingResume(34243846u)) goto L40;
                if (TakePendingResume(34243852u)) goto L41;
                if (TakePendingResume(34243862u)) goto L42;
                if (TakePendingResume(34243868u)) goto L43;
                if (TakePendingResume(34243870u)) goto L44;
                if (TakePendingResume(34243886u)) goto L45;
                if (TakePendingResume(34243892u)) goto L46;
                if (TakePendingResume(34243894u)) goto L47;
                if (TakePendingResume(34243902u)) goto L48;
                if (TakePendingResume(34243910u)) goto L49;
                if (TakePendingResume(34243934u)) goto L50;
                if (TakePendingResume(34243940u)) goto L51;
                if (TakePendingResume(34243950u)) goto L52;
                if (TakePendingResume(34243956u)) goto L53;
                if (TakePendingResume(34243958u)) goto L54;
                if (TakePendingResume(34243962u)) goto L55;
                if (TakePendingResume(34243964u)) goto L56;
            }
            // The entry block is charged as two fetch runs. Events are serviced before any
            // register is saved.
            Scheduler.Cycles += CPUTiming.FetchCycles(34243264u, 2, true) + CPUTiming.FetchCycles(34243296u, 13, true);
            NoteBlock(ctx, 34243292u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 34243292u);

            // Pushes R3 to R7 and R14 as six words below the current stack pointer, with R3 at the
            // lowest address, before R13 is moved down. The epilogue pops them in the same order.
            uint __stackAddr_6 = ctx.R13;
            uint __regAddrBase = __stackAddr_6 - 24u;
            Memory.Write32(__regAddrBase, ctx.R3);
            Memory.Write32(__regAddrBase+4u, ctx.R4);
            Memory.Write32(__regAddrBase+8u, ctx.R5);
            Memory.Write32(__regAddrBase+12u, ctx.R6);
            Memory.Write32(__regAddrBase+16u, ctx.R7);
            Memory.Write32(__regAddrBase+20u, ctx.R14);
            // The discount reflects that the six stores are sequential accesses. The epilogue
            // applies the same saving to its loads.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__regAddrBase, 6, true);
            ctx.R13 = __stackAddr_6 - 24u;
            // Reserves 88 bytes of locals. They hold the saved R2 at offset 0 and the source block
            // pointer at offset 4. Word pairs sit at offsets 8, 16, 24, 32, 40 and 48. The buffers
            // at 56 and 72 are prepared by FUN_020A8058. Offset 112 is 88 plus the 24 pushed
            // bytes, so it reaches back to the caller's stack at entry.
            ctx.R13 = ctx.R13 - 88u;
            ctx.R5 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34243968u);
            ctx.R0 = 16777217u;
            ctx.R7 = 0u;
            Memory.Write32(ctx.R13 + 48u, ctx.R0);
            ctx.R0 = ctx.R5;
            Memory.Write32(ctx.R13 + 52u, ctx.R7);
            ctx.R0 = ctx.R0 + 84u;
            // A nonzero byte at offset 84 of the object takes the early exit. Zero goes to L1.
            ctx.R0 = Memory.Read8(ctx.R0);
            ctx.R6 = ctx.R1;
            ctx.R4 = ctx.R3;
            Memory.Write32(ctx.R13, ctx.R2);
            CompareWithFlags(ctx, ctx.R0, 0u);
            if (ctx.Z) {Scheduler.Cycles += CPUTiming.JumpCycles(34243332u, true);goto L1;}
            Scheduler.Cycles += CPUTiming.FetchCycles(34243296u, 3, true);
            ctx.R0 = ctx.R13 + 48u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34226508u, true);
            // The return address is the call site plus 1, and its set low bit marks a Thumb-state
            // return. Every call below follows this pattern, and the label after the call resumes
            // at the call-site address.
            ctx.R14 = 34243329u;
            PushActiveCall(34243328u);
            Funcs.FUN_020A414C(ctx);
            PopActiveCall();
            // While unwinding, a frame that is not the resume target returns at once, without
            // running the epilogue.
            if (IsUnwinding && !TryResumeAt(34243328u)) return;
            L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34243328u, 2, true);
            // AddWithFlags with 0 moves the value and also sets N and Z from it, as a flag-setting
            // ARM move would.
            ctx.R0 = AddWithFlags(ctx, ctx.R7, 0u);
            Scheduler.Cycles += CPUTiming.JumpCycles(34243964u, true);
            goto L56;
            L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(34243328u, 6, true);
            // R1 takes R2, which still holds the caller's R2 because nothing has written it since
            // entry. R2 becomes the address of the pair at sp+48.
            ctx.R0 = Loads.Word(ctx.R5 + 24u);
            ctx.R7 = ctx.R13 + 48u;
            ctx.R1 = ctx.R2;
            ctx.R2 = AddWithFlags(ctx, ctx.R7, 0u);
            Scheduler.Cycles += CPUTiming.JumpCycles(34259692u, true);
            ctx.R14 = 34243345u;
            PushActiveCall(34243344u);
            Funcs.FUN_020AC2EC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34243344u)) return;
            L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34243328u, 2, true);
            // A zero result from FUN_020AC2EC, or a clear tested bit in the pair's second word,
            // falls through to the constant checks at L4.
            ctx.Z = ctx.R0 == 0u;
            if (ctx.Z) {Scheduler.Cycles += CPUTiming.JumpCycles(34243376u, true);goto L4;}
            Scheduler.Cycles += CPUTiming.FetchCycles(34243328u, 5, true);
            ctx.R1 = 2u;
            ctx.R0 = Loads.Word(ctx.R13 + 52u);
            // The mask is 2 shifted left by 24, which is 33554432, tested against the word
            // FUN_020AC2EC left at sp+52.
            ctx.R1 = ctx.R1 << 24;
            ctx.Z = (ctx.R1 & ctx.R0) == 0u;
            if (ctx.Z) {Scheduler.Cycles += CPUTiming.JumpCycles(34243376u, true);goto L4;}
            Scheduler.Cycles += CPUTiming.FetchCycles(34243328u, 1, true) + CPUTiming.FetchCycles(34243360u, 6, true);
            // Shifting left by 8 and then right by 4 keeps the low 24 bits multiplied by 16. For
            // example, a word of 33554435 becomes 768 and then 48, which is entry 3 of a
            // 16-byte-stride table starting at the object's word at offset 32.
            ctx.R0 = ctx.R0 << 8;
            ctx.R1 = Loads.Word(ctx.R5 + 32u);
            ctx.R0 = ctx.R0 >> 4;
            ctx.R0 = ctx.R1 + ctx.R0;
            ctx.R1 = AddWithFlags(ctx, ctx.R4, 0u);
            Scheduler.Cycles += CPUTiming.JumpCycles(34226548u, true);
            ctx.R14 = 34243373u;
            PushActiveCall(34243372u);
            Funcs.FUN_020A4174(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34243372u)) return;
            L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(34243360u, 2, true);
            ctx.R0 = AddWithFlags(ctx, ctx.R7, 0u);
            Scheduler.Cycles += CPUTiming.JumpCycles(34243958u, true);
            goto L54;
            L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(34243360u, 4, true);
            // The word behind the caller's R3 decides the path. If it equals either constant, or
            // the caller's stacked byte is nonzero, execution falls into L5. Otherwise it jumps to
            // L47.
            ctx.R0 = Loads.Word(ctx.R4);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34243972u);
            ctx.R1 = 134217984u;
            ctx.Z = ctx.R0 == ctx.R1;
            if (ctx.Z) {Scheduler.Cycles += CPUTiming.JumpCycles(34243400u, true);} else {
                Scheduler.Cycles += CPUTiming.FetchCycles(34243360u, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34243976u);
                // Only when the first compare fails does R7 receive the second constant. That
                // value is still in R7 when the direct path reaches L49, which shifts it.
                ctx.R7 = 134218240u;
                ctx.Z = ctx.R0 == ctx.R7;
                if (ctx.Z) {Scheduler.Cycles += CPUTiming.JumpCycles(34243400u, true);} else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34243360u, 1, true) + CPUTiming.FetchCycles(34243392u, 3, true);
                    ctx.R1 = ctx.R13 + 112u;
                    ctx.R1 = Memory.Read8(ctx.R1);
                    ctx.Z = ctx.R1 == 0u;
                    if (!ctx.Z) {Scheduler.Cycles += CPUTiming.JumpCycles(34243400u, true);} else {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34243392u, 1, true);
                        Scheduler.Cycles += CPUTiming.JumpCycles(34243894u, true);
                        goto L47;
                    }
                }
            }
            L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(34243392u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34243972u);
            ctx.R1 = 134217984u;
            ctx.Z = ctx.R0 == ctx.R1;
            if (ctx.Z) {Scheduler.Cycles += CPUTiming.JumpCycles(34243412u, true);} else {
                Scheduler.Cycles += CPUTiming.FetchCycles(34243392u, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34243976u);
                ctx.R1 = 134218240u;
                ctx.Z = ctx.R0 == ctx.R1;
                if (!ctx.Z) {Scheduler.Cycles += CPUTiming.JumpCycles(34243442u, true);goto L9;}
            }
            L6:
            Scheduler.Cycles += CPUTiming.FetchCycles(34243392u, 4, true);
            // Passes the caller's R1 and R2. A result of all ones (~0, or 4294967295) means no
            // index and diverts to L9. Any other result is used as an index.
            ctx.R1 = Loads.Word(ctx.R13);
            ctx.R0 = AddWithFlags(ctx, ctx.R6, 0u);
            Scheduler.Cycles += CPUTiming.JumpCycles(34257132u, true);
            ctx.R14 = 34243421u;
            PushActiveCall(34243420u);
            Funcs.FUN_020AB8EC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34243420u)) return;
            L7:
            Scheduler.Cycles += CPUTiming.FetchCycles(34243392u, 2, true) + CPUTiming.FetchCycles(34243424u, 2, true);
            ctx.R1 = 0u;
            ctx.R1 = ~ctx.R1;
            ctx.Z = ctx.R0 == ctx.R1;
            if (ctx.Z) {Scheduler.Cycles += CPUTiming.JumpCycles(34243442u, true);goto L9;}
            Scheduler.Cycles += CPUTiming.FetchCycles(34243424u, 6, true);
            ctx.R1 = Loads.Word(ctx.R5 + 56u);
            // The index is scaled by 8 into the table at the object's offset 56. For example,
            // index 2 gives a byte offset of 16. FUN_020A4174 gets that entry and R4.
            ctx.R0 = ctx.R0 << 3;
            ctx.R0 = ctx.R1 + ctx.R0;
            ctx.R1 = AddWithFlags(ctx, ctx.R4, 0u);
            Scheduler.Cycles += CPUTiming.JumpCycles(34226548u, true);
            ctx.R14 = 34243441u;
            PushActiveCall(34243440u);
            Funcs.FUN_020A4174(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34243440u)) return;
            L8:
            Scheduler.Cycles += CPUTiming.FetchCycles(34243424u, 1, true);
            // Passes through L46 and L53, which put sp+48 in R0, and the routine returns 1.
            Scheduler.Cycles += CPUTiming.JumpCycles(34243892u, true);
            goto L46;
            L9:
            Scheduler.Cycles += CPUTiming.FetchCycles(34243424u, 4, true);
            ctx.R0 = ctx.R13 + 40u;
            ctx.R1 = AddWithFlags(ctx, ctx.R4, 0u);
            Scheduler.Cycles += CPUTiming.JumpCycles(34227940u, true);
            ctx.R14 = 34243451u;
            PushActiveCall(34243450u);
            Funcs.FUN_020A46E4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34243450u)) return;
            L10:
            Scheduler.Cycles += CPUTiming.FetchCycles(34243424u, 3, true);
            // If the object's word at offset 28 is zero, or the word behind R4 is not the first
            // constant, execution skips to L37. Building the new block at L12 needs both the
            // nonzero word and the first constant.
            ctx.R0 = Loads.Word(ctx.R5 + 28u);
            ctx.Z = ctx.R0 == 0u;
            if (ctx.Z) {Scheduler.Cycles += CPUTiming.JumpCycles(34243464u, true);} else {
                Scheduler.Cycles += CPUTiming.FetchCycles(34243456u, 4, true);
                ctx.R1 = Loads.Word(ctx.R4);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34243972u);
                ctx.R0 = 134217984u;
                ctx.Z = ctx.R1 == ctx.R0;
                if (ctx.Z) {Scheduler.Cycles += CPUTiming.JumpCycles(34243466u, true);goto L12;}
            }
            L11:
            Scheduler.Cycles += CPUTiming.FetchCycles(34243456u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34243798u, true);
            goto L37;
            L12:
            Scheduler.Cycles += CPUTiming.FetchCycles(34243456u, 11, true) + CPUTiming.FetchCycles(34243488u, 1, true);
            // The source block pointer comes from offset 4 behind R4 and is kept at sp+4. From it,
            // R6 takes the descriptor at offset 40, whose words at offsets 80 and 88 are the two
            // slot counts. R7 takes the word at offset 20.
            ctx.R0 = Loads.Word(ctx.R4 + 4u);
            ctx.R6 = Loads.Word(ctx.R0 + 40u);
            Memory.Write32(ctx.R13 + 4u, ctx.R0);
            ctx.R7 = Loads.Word(ctx.R0 + 20u);
            ctx.R0 = Loads.Word(ctx.R6 + 80u);
            // Size = 52 + 8 × count1 + 8 × count2. For example, counts of 2 and 3 give 52 + 16 +
            // 24 = 92.
            ctx.R1 = ctx.R0 << 3;
            ctx.R0 = Loads.Word(ctx.R6 + 88u);
            ctx.R1 = ctx.R1 + 52u;
            ctx.R0 = ctx.R0 << 3;
            ctx.R0 = AddWithFlags(ctx, ctx.R1, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(34245536u, true);
            ctx.R14 = 34243491u;
            PushActiveCall(34243490u);
            Funcs.FUN_020A8BA0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34243490u)) return;
            L13:
            Scheduler.Cycles += CPUTiming.FetchCycles(34243488u, 2, true);
            // R4 receives the result of FUN_020A8BA0, and the Z flag set by AddWithFlags picks the
            // branch. A nonzero result then goes, still in R0, to FUN_020A450C.
            ctx.R4 = AddWithFlags(ctx, ctx.R0, 0u);
            if (ctx.Z) {Scheduler.Cycles += CPUTiming.JumpCycles(34243590u, true);goto L19;}
            Scheduler.Cycles += CPUTiming.FetchCycles(34243488u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34227468u, true);
            ctx.R14 = 34243499u;
            PushActiveCall(34243498u);
            Funcs.FUN_020A450C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34243498u)) return;
            L14:
            Scheduler.Cycles += CPUTiming.FetchCycles(34243488u, 11, true) + CPUTiming.FetchCycles(34243520u, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34243980u);
            // Writes the header of the new block: a word at offset 0, plus two pairs at 24/28 and
            // 36/40, each holding the shared constant and zero.
            ctx.R0 = 34643636u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34243968u);
            ctx.R1 = 16777217u;
            Memory.Write32(ctx.R4, ctx.R0);
            ctx.R0 = 0u;
            Memory.Write32(ctx.R4 + 24u, ctx.R1);
            Memory.Write32(ctx.R4 + 28u, ctx.R0);
            Memory.Write32(ctx.R4 + 36u, ctx.R1);
            Memory.Write32(ctx.R4 + 40u, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34243984u);
            // Builds a temporary pair at sp+8/12 from a constant and the descriptor in R6.
            ctx.R0 = 134225920u;
            Memory.Write32(ctx.R13 + 12u, ctx.R6);
            Memory.Write32(ctx.R13 + 8u, ctx.R0);
            // The flags match a compare of R6 with zero, so C is set and V is clear. A zero
            // descriptor calls FUN_0200DFC8 with fixed arguments and 253 in R3. Either way,
            // execution continues at L15.
            ctx.Z = ctx.R6 == 0u;
            ctx.C = true;
            ctx.V = false;
            if (!ctx.Z) {Scheduler.Cycles += CPUTiming.JumpCycles(34243536u, true);} else {
                Scheduler.Cycles += CPUTiming.FetchCycles(34243520u, 6, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34243988u);
                ctx.R0 = 34639964u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34243992u);
                ctx.R1 = 34639760u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34243996u);
                ctx.R2 = 34642860u;
                ctx.N = false;
                ctx.Z = false;
                ctx.R3 = 253u;
                Scheduler.Cycles += CPUTiming.JumpCycles(33611720u, true);
                ctx.R14 = 34243537u;
                PushActiveCall(34243536u);
                Funcs.FUN_0200DFC8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34243536u)) return;
            }
            L15:
            Scheduler.Cycles += CPUTiming.FetchCycles(34243520u, 5, true);
            // The mask is 2 shifted left by 26, which is 134217728. When that bit is set in the
            // pair's first word, the word at offset 4 of the object recorded at sp+12 is
            // incremented by one.
            ctx.R0 = 2u;
            ctx.R1 = Loads.Word(ctx.R13 + 8u);
            ctx.R0 = ctx.R0 << 26;
            ctx.Z = (ctx.R0 & ctx.R1) == 0u;
            if (ctx.Z) {Scheduler.Cycles += CPUTiming.JumpCycles(34243554u, true);} else {
                Scheduler.Cycles += CPUTiming.FetchCycles(34243520u, 3, true) + CPUTiming.FetchCycles(34243552u, 1, true);
                ctx.R1 = Loads.Word(ctx.R13 + 12u);
                ctx.R0 = Loads.Word(ctx.R1 + 4u);
                ctx.R0 = ctx.R0 + 1u;
                Memory.Write32(ctx.R1 + 4u, ctx.R0);
            }
            L16:
            Scheduler.Cycles += CPUTiming.FetchCycles(34243552u, 5, true);
            // FUN_020A4174 gets R4+36 and the temporary pair. The temporary is then passed alone
            // to FUN_020A414C.
            ctx.R0 = ctx.R4;
            ctx.R0 = AddWithFlags(ctx, ctx.R0, 36u);
            ctx.R1 = ctx.R13 + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34226548u, true);
            ctx.R14 = 34243565u;
            PushActiveCall(34243564u);
            Funcs.FUN_020A4174(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34243564u)) return;
            L17:
            Scheduler.Cycles += CPUTiming.FetchCycles(34243552u, 3, true);
            ctx.R0 = ctx.R13 + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34226508u, true);
            ctx.R14 = 34243571u;
            PushActiveCall(34243570u);
            Funcs.FUN_020A414C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34243570u)) return;
            L18:
            Scheduler.Cycles += CPUTiming.FetchCycles(34243552u, 7, true) + CPUTiming.FetchCycles(34243584u, 3, true);
            // Clears the words at offsets 32, 12 and 16, and stores at offset 20 the value read
            // from the source's offset 20. That same value plus 68 then goes to FUN_020ABB24,
            // together with the new block.
            ctx.R0 = 0u;
            Memory.Write32(ctx.R4 + 32u, ctx.R0);
            Memory.Write32(ctx.R4 + 12u, ctx.R0);
            Memory.Write32(ctx.R4 + 16u, ctx.R0);
            Memory.Write32(ctx.R4 + 20u, ctx.R7);
            ctx.R7 = ctx.R7 + 68u;
            ctx.R0 = ctx.R7;
            ctx.R1 = AddWithFlags(ctx, ctx.R4, 0u);
            Scheduler.Cycles += CPUTiming.JumpCycles(34257700u, true);
            ctx.R14 = 34243591u;
            PushActiveCall(34243590u);
            Funcs.FUN_020ABB24(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34243590u)) return;
            L19:
            Scheduler.Cycles += CPUTiming.FetchCycles(34243584u, 11, true);
            ctx.R1 = ctx.R4;
            ctx.R1 = ctx.R1 + 52u;
            Memory.Write32(ctx.R4 + 44u, ctx.R1);
            ctx.R0 = Loads.Word(ctx.R6 + 80u);
            ctx.R3 = 0u;
            ctx.R0 = ctx.R0 << 3;
            ctx.R0 = ctx.R1 + ctx.R0;
            Memory.Write32(ctx.R4 + 48u, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34243968u);
            // Each slot in both arrays is set to the shared constant and zero. R3 counts the slots
            // and R7 supplies the zero.
            ctx.R0 = 16777217u;
            ctx.R7 = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(34243626u, true);
            goto L22;
            L20:
            Scheduler.Cycles += CPUTiming.FetchCycles(34243584u, 2, true) + CPUTiming.FetchCycles(34243616u, 2, true);
            NoteBlock(ctx, 34243612u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 34243612u);
            // A slot address that works out to zero is skipped, so no write is made to address 0.
            ctx.R2 = Loads.Word(ctx.R4 + 44u);
            ctx.R1 = ctx.R3 << 3;
            ctx.R1 = ctx.R2 + ctx.R1;
            ctx.Z = ctx.R1 == 0u;
            if (ctx.Z) {Scheduler.Cycles += CPUTiming.JumpCycles(34243624u, true);} else {
                Scheduler.Cycles += CPUTiming.FetchCycles(34243616u, 2, true);
                Memory.Write32(ctx.R1, ctx.R0);
                Memory.Write32(ctx.R1+4u, ctx.R7);
            }
            L21:
            Scheduler.Cycles += CPUTiming.FetchCycles(34243616u, 1, true);
            ctx.R3 = ctx.R3 + 1u;
            L22:
            Scheduler.Cycles += CPUTiming.FetchCycles(34243616u, 3, true);
            ctx.R1 = Loads.Word(ctx.R6 + 80u);
            // The loop uses a signed less-than with R3 starting at 0, so a count that is zero or
            // negative runs no iterations.
            if (SignedLess(ctx, ctx.R3, ctx.R1)) {Scheduler.Cycles += CPUTiming.JumpCycles(34243612u, true);goto L20;}
            Scheduler.Cycles += CPUTiming.FetchCycles(34243616u, 4, true);
            ctx.R3 = 0u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34243968u);
            ctx.R0 = 16777217u;
            ctx.R7 = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(34243654u, true);
            goto L25;
            L23:
            Scheduler.Cycles += CPUTiming.FetchCycles(34243616u, 4, true);
            // Events are serviced on every pass through this loop, as they are in the other loops
            // of this routine.
            NoteBlock(ctx, 34243640u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 34243640u);
            ctx.R2 = Loads.Word(ctx.R4 + 48u);
            ctx.R1 = ctx.R3 << 3;
            ctx.R1 = ctx.R2 + ctx.R1;
            ctx.Z = ctx.R1 == 0u;
            if (ctx.Z) {Scheduler.Cycles += CPUTiming.JumpCycles(34243652u, true);} else {
                Scheduler.Cycles += CPUTiming.FetchCycles(34243648u, 2, true);
                Memory.Write32(ctx.R1, ctx.R0);
                Memory.Write32(ctx.R1+4u, ctx.R7);
            }
            L24:
            Scheduler.Cycles += CPUTiming.FetchCycles(34243648u, 1, true);
            ctx.R3 = ctx.R3 + 1u;
            L25:
            Scheduler.Cycles += CPUTiming.FetchCycles(34243648u, 3, true);
            // Same loop shape, but over the second array, with its count from the descriptor's
            // offset 88.
            ctx.R1 = Loads.Word(ctx.R6 + 88u);
            if (SignedLess(ctx, ctx.R3, ctx.R1)) {Scheduler.Cycles += CPUTiming.JumpCycles(34243640u, true);goto L23;}
            Scheduler.Cycles += CPUTiming.FetchCycles(34243648u, 6, true);
            // FUN_020A4174 gets the new block's pair at offset 24 and the source block's pair at
            // offset 24.
            ctx.R1 = Loads.Word(ctx.R13 + 4u);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 24u;
            ctx.R1 = AddWithFlags(ctx, ctx.R1, 24u);
            Scheduler.Cycles += CPUTiming.JumpCycles(34226548u, true);
            ctx.R14 = 34243673u;
            PushActiveCall(34243672u);
            Funcs.FUN_020A4174(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34243672u)) return;
            L26:
            Scheduler.Cycles += CPUTiming.FetchCycles(34243648u, 2, true);
            ctx.R7 = 0u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34243694u, true);
            goto L29;
            L27:
            Scheduler.Cycles += CPUTiming.FetchCycles(34243648u, 2, true) + CPUTiming.FetchCycles(34243680u, 6, true);
            NoteBlock(ctx, 34243676u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 34243676u);
            // For slot i, FUN_020A4174 gets the new block's first-array slot and the matching slot
            // of the source array at the source's offset 44. Both addresses are i × 8 past their
            // array's start, so i = 2 adds 16.
            ctx.R2 = Loads.Word(ctx.R13 + 4u);
            ctx.R0 = Loads.Word(ctx.R4 + 44u);
            ctx.R2 = Loads.Word(ctx.R2 + 44u);
            ctx.R1 = ctx.R7 << 3;
            ctx.R0 = ctx.R0 + ctx.R1;
            ctx.R1 = AddWithFlags(ctx, ctx.R2, ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(34226548u, true);
            ctx.R14 = 34243693u;
            PushActiveCall(34243692u);
            Funcs.FUN_020A4174(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34243692u)) return;
            L28:
            Scheduler.Cycles += CPUTiming.FetchCycles(34243680u, 1, true);
            ctx.R7 = ctx.R7 + 1u;
            L29:
            Scheduler.Cycles += CPUTiming.FetchCycles(34243680u, 3, true);
            ctx.R0 = Loads.Word(ctx.R6 + 80u);
            if (SignedLess(ctx, ctx.R7, ctx.R0)) {Scheduler.Cycles += CPUTiming.JumpCycles(34243676u, true);goto L27;}
            Scheduler.Cycles += CPUTiming.FetchCycles(34243680u, 2, true);
            ctx.R7 = 0u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34243722u, true);
            goto L32;
            L30:
            Scheduler.Cycles += CPUTiming.FetchCycles(34243680u, 4, true) + CPUTiming.FetchCycles(34243712u, 4, true);
            NoteBlock(ctx, 34243704u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 34243704u);
            // Same pairing for the second arrays, at the source's offset 48, with the count taken
            // from the descriptor's offset 88.
            ctx.R2 = Loads.Word(ctx.R13 + 4u);
            ctx.R0 = Loads.Word(ctx.R4 + 48u);
            ctx.R2 = Loads.Word(ctx.R2 + 48u);
            ctx.R1 = ctx.R7 << 3;
            ctx.R0 = ctx.R0 + ctx.R1;
            ctx.R1 = AddWithFlags(ctx, ctx.R2, ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(34226548u, true);
            ctx.R14 = 34243721u;
            PushActiveCall(34243720u);
            Funcs.FUN_020A4174(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34243720u)) return;
            L31:
            Scheduler.Cycles += CPUTiming.FetchCycles(34243712u, 1, true);
            ctx.R7 = ctx.R7 + 1u;
            L32:
            Scheduler.Cycles += CPUTiming.FetchCycles(34243712u, 3, true);
            ctx.R0 = Loads.Word(ctx.R6 + 88u);
            if (SignedLess(ctx, ctx.R7, ctx.R0)) {Scheduler.Cycles += CPUTiming.JumpCycles(34243704u, true);goto L30;}
            Scheduler.Cycles += CPUTiming.FetchCycles(34243712u, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34243972u);
            // The pair at sp+32/36 holds the first constant and the new block. If the block
            // pointer is zero, FUN_0200DFC8 is called with fixed arguments and 189 in R3.
            ctx.R0 = 134217984u;
            Memory.Write32(ctx.R13 + 36u, ctx.R4);
            Memory.Write32(ctx.R13 + 32u, ctx.R0);
            ctx.Z = ctx.R4 == 0u;
            ctx.C = true;
            ctx.V = false;
            if (!ctx.Z) {Scheduler.Cycles += CPUTiming.JumpCycles(34243750u, true);} else {
                Scheduler.Cycles += CPUTiming.FetchCycles(34243712u, 3, true) + CPUTiming.FetchCycles(34243744u, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34244000u);
                ctx.R0 = 34639904u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34244004u);
                ctx.R1 = 34639688u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34244008u);
                ctx.R2 = 34642865u;
                ctx.N = false;
                ctx.Z = false;
                ctx.R3 = 189u;
                Scheduler.Cycles += CPUTiming.JumpCycles(33611720u, true);
                ctx.R14 = 34243751u;
                PushActiveCall(34243750u);
                Funcs.FUN_0200DFC8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34243750u)) return;
            }
            L33:
            Scheduler.Cycles += CPUTiming.FetchCycles(34243744u, 5, true);
            ctx.R0 = 2u;
            ctx.R1 = Loads.Word(ctx.R13 + 32u);
            ctx.R0 = ctx.R0 << 26;
            ctx.Z = (ctx.R0 & ctx.R1) == 0u;
            if (ctx.Z) {Scheduler.Cycles += CPUTiming.JumpCycles(34243768u, true);} else {
                Scheduler.Cycles += CPUTiming.FetchCycles(34243744u, 4, true);
                ctx.R1 = Loads.Word(ctx.R13 + 36u);
                ctx.R0 = Loads.Word(ctx.R1 + 4u);
                ctx.R0 = ctx.R0 + 1u;
                Memory.Write32(ctx.R1 + 4u, ctx.R0);
            }
            L34:
            Scheduler.Cycles += CPUTiming.FetchCycles(34243744u, 4, true) + CPUTiming.FetchCycles(34243776u, 1, true);
            // R4 now points at the local pair rather than the block. FUN_020A4174 gets sp+40 and
            // that pair, and then the pair alone goes to FUN_020A414C.
            ctx.R4 = ctx.R13 + 32u;
            ctx.R0 = ctx.R13 + 40u;
            ctx.R1 = AddWithFlags(ctx, ctx.R4, 0u);
            Scheduler.Cycles += CPUTiming.JumpCycles(34226548u, true);
            ctx.R14 = 34243779u;
            PushActiveCall(34243778u);
            Funcs.FUN_020A4174(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34243778u)) return;
            L35:
            Scheduler.Cycles += CPUTiming.FetchCycles(34243776u, 3, true);
            ctx.R0 = AddWithFlags(ctx, ctx.R4, 0u);
            Scheduler.Cycles += CPUTiming.JumpCycles(34226508u, true);
            ctx.R14 = 34243785u;
            PushActiveCall(34243784u);
            Funcs.FUN_020A414C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34243784u)) return;
            L36:
            Scheduler.Cycles += CPUTiming.FetchCycles(34243776u, 7, true);
            // The object's word at offset 28 is stored at offset 32 of the object whose address
            // sits in sp+44. That word is then reloaded, and offset 4 of what it points to is
            // incremented by one.
            ctx.R1 = Loads.Word(ctx.R5 + 28u);
            ctx.R0 = Loads.Word(ctx.R13 + 44u);
            Memory.Write32(ctx.R0 + 32u, ctx.R1);
            ctx.R1 = Loads.Word(ctx.R5 + 28u);
            ctx.R0 = Loads.Word(ctx.R1 + 4u);
            ctx.R0 = ctx.R0 + 1u;
            Memory.Write32(ctx.R1 + 4u, ctx.R0);
            L37:
            Scheduler.Cycles += CPUTiming.FetchCycles(34243776u, 4, true);
            ctx.R0 = Loads.Word(ctx.R13 + 48u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34243968u);
            ctx.R4 = 16777217u;
            ctx.Z = ctx.R0 == ctx.R4;
            if (!ctx.Z) {Scheduler.Cycles += CPUTiming.JumpCycles(34243870u, true);goto L44;}
            Scheduler.Cycles += CPUTiming.FetchCycles(34243776u, 1, true) + CPUTiming.FetchCycles(34243808u, 3, true);
            ctx.R6 = ctx.R13 + 72u;
            ctx.R0 = AddWithFlags(ctx, ctx.R6, 0u);
            Scheduler.Cycles += CPUTiming.JumpCycles(34242648u, true);
            ctx.R14 = 34243815u;
            PushActiveCall(34243814u);
            Funcs.FUN_020A8058(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34243814u)) return;
            L38:
            Scheduler.Cycles += CPUTiming.FetchCycles(34243808u, 4, true);
            ctx.R0 = AddWithFlags(ctx, ctx.R6, 0u);
            ctx.R1 = ctx.R13 + 40u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34226548u, true);
            ctx.R14 = 34243823u;
            PushActiveCall(34243822u);
            Funcs.FUN_020A4174(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34243822u)) return;
            L39:
            Scheduler.Cycles += CPUTiming.FetchCycles(34243808u, 9, true) + CPUTiming.FetchCycles(34243840u, 3, true);
            // R4 still holds the shared constant, so R0 is that constant minus 1, which is
            // 16777216. That value is ORed with the object's word at offset 48.
            ctx.R0 = ctx.R4 - 1u;
            ctx.R1 = Loads.Word(ctx.R5 + 48u);
            ctx.R4 = ctx.R13 + 24u;
            ctx.R1 = ctx.R1 | ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34244012u);
            // Builds the pair at sp+24/28. FUN_020AC33C gets the object's word at offset 24, the
            // caller's R2 and that pair, after which the pair is passed to FUN_020A414C.
            ctx.R0 = 83886082u;
            Memory.Write32(ctx.R13 + 28u, ctx.R1);
            Memory.Write32(ctx.R13 + 24u, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R5 + 24u);
            ctx.R1 = Loads.Word(ctx.R13);
            ctx.R2 = AddWithFlags(ctx, ctx.R4, 0u);
            Scheduler.Cycles += CPUTiming.JumpCycles(34259772u, true);
            ctx.R14 = 34243847u;
            PushActiveCall(34243846u);
            Funcs.FUN_020AC33C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34243846u)) return;
            L40:
            Scheduler.Cycles += CPUTiming.FetchCycles(34243840u, 3, true);
            ctx.R0 = AddWithFlags(ctx, ctx.R4, 0u);
            Scheduler.Cycles += CPUTiming.JumpCycles(34226508u, true);
            ctx.R14 = 34243853u;
            PushActiveCall(34243852u);
            Funcs.FUN_020A414C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34243852u)) return;
            L41:
            Scheduler.Cycles += CPUTiming.FetchCycles(34243840u, 5, true);
            // R5 is advanced to the object plus 44. It is not read again after FUN_020A85B0 and
            // FUN_020A8000 use it with the sp+72 buffer, and the epilogue restores the caller's
            // R5.
            ctx.R5 = ctx.R5 + 44u;
            ctx.R0 = ctx.R5;
            ctx.R1 = AddWithFlags(ctx, ctx.R6, 0u);
            Scheduler.Cycles += CPUTiming.JumpCycles(34244016u, true);
            ctx.R14 = 34243863u;
            PushActiveCall(34243862u);
            Funcs.FUN_020A85B0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34243862u)) return;
            L42:
            Scheduler.Cycles += CPUTiming.FetchCycles(34243840u, 3, true);
            ctx.R0 = AddWithFlags(ctx, ctx.R6, 0u);
            Scheduler.Cycles += CPUTiming.JumpCycles(34242560u, true);
            ctx.R14 = 34243869u;
            PushActiveCall(34243868u);
            Funcs.FUN_020A8000(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34243868u)) return;
            L43:
            Scheduler.Cycles += CPUTiming.FetchCycles(34243840u, 1, true);
            // Joins L45, where the pair at sp+40 is passed to FUN_020A414C before the routine
            // returns 1.
            Scheduler.Cycles += CPUTiming.JumpCycles(34243886u, true);
            goto L45;
            L44:
            Scheduler.Cycles += CPUTiming.FetchCycles(34243840u, 1, true) + CPUTiming.FetchCycles(34243872u, 7, true);
            ctx.R0 = Loads.Word(ctx.R13 + 52u);
            ctx.R1 = Loads.Word(ctx.R5 + 44u);
            ctx.R0 = ctx.R0 << 8;
            ctx.R0 = ctx.R0 >> 4;
            ctx.R0 = AddWithFlags(ctx, ctx.R1, ctx.R0);
            ctx.R1 = ctx.R13 + 40u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34226548u, true);
            ctx.R14 = 34243887u;
            PushActiveCall(34243886u);
            Funcs.FUN_020A4174(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34243886u)) return;
            L45:
            Scheduler.Cycles += CPUTiming.FetchCycles(34243872u, 3, true);
            ctx.R0 = ctx.R13 + 40u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34226508u, true);
            ctx.R14 = 34243893u;
            PushActiveCall(34243892u);
            Funcs.FUN_020A414C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34243892u)) return;
            L46:
            Scheduler.Cycles += CPUTiming.FetchCycles(34243872u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34243956u, true);
            goto L53;
            L47:
            Scheduler.Cycles += CPUTiming.FetchCycles(34243872u, 4, true);
            // The path taken when the word behind R3 matched neither constant and the stacked byte
            // was zero. It prepares the buffer at sp+56 and passes it with R4 to FUN_020A4174.
            ctx.R6 = ctx.R13 + 56u;
            ctx.R0 = AddWithFlags(ctx, ctx.R6, 0u);
            Scheduler.Cycles += CPUTiming.JumpCycles(34242648u, true);
            ctx.R14 = 34243903u;
            PushActiveCall(34243902u);
            Funcs.FUN_020A8058(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34243902u)) return;
            L48:
            Scheduler.Cycles += CPUTiming.FetchCycles(34243872u, 1, true) + CPUTiming.FetchCycles(34243904u, 3, true);
            ctx.R0 = ctx.R6;
            ctx.R1 = AddWithFlags(ctx, ctx.R4, 0u);
            Scheduler.Cycles += CPUTiming.JumpCycles(34226548u, true);
            ctx.R14 = 34243911u;
            PushActiveCall(34243910u);
            Funcs.FUN_020A4174(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34243910u)) return;
            L49:
            Scheduler.Cycles += CPUTiming.FetchCycles(34243904u, 12, true);
            ctx.R4 = ctx.R13 + 16u;
            // R1 is the object's word at offset 36, ORed with R7 shifted left by 16. On the path
            // from L4, R7 holds the second constant, so only its low 16 bits survive in the top
            // half.
            ctx.R1 = Loads.Word(ctx.R5 + 36u);
            ctx.R0 = ctx.R7 << 16;
            ctx.R1 = ctx.R1 | ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34244012u);
            ctx.R0 = 83886082u;
            Memory.Write32(ctx.R13 + 20u, ctx.R1);
            Memory.Write32(ctx.R13 + 16u, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R5 + 24u);
            ctx.R1 = Loads.Word(ctx.R13);
            ctx.R2 = AddWithFlags(ctx, ctx.R4, 0u);
            Scheduler.Cycles += CPUTiming.JumpCycles(34259772u, true);
            ctx.R14 = 34243935u;
            PushActiveCall(34243934u);
            Funcs.FUN_020AC33C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34243934u)) return;
            L50:
            Scheduler.Cycles += CPUTiming.FetchCycles(34243904u, 1, true) + CPUTiming.FetchCycles(34243936u, 2, true);
            ctx.R0 = AddWithFlags(ctx, ctx.R4, 0u);
            Scheduler.Cycles += CPUTiming.JumpCycles(34226508u, true);
            ctx.R14 = 34243941u;
            PushActiveCall(34243940u);
            Funcs.FUN_020A414C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34243940u)) return;
            L51:
            Scheduler.Cycles += CPUTiming.FetchCycles(34243936u, 5, true);
            ctx.R5 = ctx.R5 + 32u;
            ctx.R0 = ctx.R5;
            ctx.R1 = AddWithFlags(ctx, ctx.R6, 0u);
            Scheduler.Cycles += CPUTiming.JumpCycles(34244016u, true);
            ctx.R14 = 34243951u;
            PushActiveCall(34243950u);
            Funcs.FUN_020A85B0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34243950u)) return;
            L52:
            Scheduler.Cycles += CPUTiming.FetchCycles(34243936u, 3, true);
            ctx.R0 = AddWithFlags(ctx, ctx.R6, 0u);
            Scheduler.Cycles += CPUTiming.JumpCycles(34242560u, true);
            ctx.R14 = 34243957u;
            PushActiveCall(34243956u);
            Funcs.FUN_020A8000(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34243956u)) return;
            L53:
            Scheduler.Cycles += CPUTiming.FetchCycles(34243936u, 1, true);
            // Every path reaching here hands the pair at sp+48 to FUN_020A414C at L54 before
            // returning.
            ctx.R0 = ctx.R13 + 48u;
            L54:
            Scheduler.Cycles += CPUTiming.FetchCycles(34243936u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34226508u, true);
            ctx.R14 = 34243963u;
            PushActiveCall(34243962u);
            Funcs.FUN_020A414C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34243962u)) return;
            L55:
            Scheduler.Cycles += CPUTiming.FetchCycles(34243936u, 1, true);
            // Clears N and Z and sets the result to 1 for every path except the early exit.
            ctx.N = false;
            ctx.Z = false;
            ctx.R0 = 1u;
            L56:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34243936u, 2, true);
            ctx.R13 = ctx.R13 + 88u;
            uint __popBase = ctx.R13;
            ctx.R3 = Memory.Read32(__popBase);
            ctx.R4 = Memory.Read32(__popBase + 4u);
            ctx.R5 = Memory.Read32(__popBase + 8u);
            ctx.R6 = Memory.Read32(__popBase + 12u);
            ctx.R7 = Memory.Read32(__popBase + 16u);
            uint __target = Memory.Read32(__popBase + 20u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__popBase, 6, false);
            ctx.R13 = __popBase + 24u;
            Scheduler.Cycles += CPUTiming.JumpCycles(__target, (__target & 1u) != 0u);
            // A target that matches the entry return address, ignoring the Thumb bit, is a normal
            // return.
            if ((__target & ~1u) == __origReturnAddr) goto L57;
            // A popped target that lands on a label of this routine continues there instead of
            // leaving.
            switch (__target & ~1u) {
            case 34243332u: goto L1;
            case 34243376u: goto L4;
            case 34243400u: goto L5;
            case 34243412u: goto L6;
            case 34243442u: goto L9;
            case 34243464u: goto L11;
            case 34243466u: goto L12;
            case 34243536u: goto L15;
            case 34243554u: goto L16;
            case 34243590u: goto L19;
            case 34243612u: goto L20;
            case 34243624u: goto L21;
            case 34243626u: goto L22;
            case 34243640u: goto L23;
            case 34243652u: goto L24;
            case 34243654u: goto L25;
            case 34243676u: goto L27;
            case 34243694u: goto L29;
            case 34243704u: goto L30;
            case 34243722u: goto L32;
            case 34243750u: goto L33;
            case 34243768u: goto L34;
            case 34243798u: goto L37;
            case 34243870u: goto L44;
            case 34243886u: goto L45;
            case 34243892u: goto L46;
            case 34243894u: goto L47;
            case 34243956u: goto L53;
            case 34243958u: goto L54;
            case 34243964u: goto L56;
            }
            // The unsigned subtraction is below 722 only for targets from two bytes past the entry
            // up to the address of FUN_020A85B0. A target below that range wraps around to a large
            // value and is not caught. A target inside the range that has no label raises
            // JumpError.
            if ((__target & ~1u) - 34243294u < 722u) throw JumpError("FUN_020A82DC", 34243966u, __target);
            // Any other target goes to IndirectJump. TailJump then gets the R14 value from before
            // that jump and the entry return address.
            uint __savedLinkReg = ctx.R14;
            IndirectJump(ctx, __target);
            TailJump(ctx, __savedLinkReg, __origReturnAddr);
            // Under the ARM standard, CPSR bit 5 is the Thumb flag. It is replaced by the low bit
            // of the return address, and all other bits are kept.
            L57:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__target & 1u) << 5), 255);

            // Adds with ARM flags: C is set on unsigned wrap and V on signed overflow. For
            // example, 4294967295 + 1 gives 0 with Z and C set and V clear.
            static uint AddWithFlags(RecompContext c, uint a, uint b)
            {
                uint r = a + b;
                c.N = (int)r < 0;
                c.Z = r == 0u;
                c.C = r < a;
                c.V = (int)((a ^ r) & (b ^ r)) < 0;
                return r;
            }

            // Subtracts for flags only. C means there was no borrow (a ≥ b unsigned), and V means
            // signed overflow.
            static void CompareWithFlags(RecompContext c, uint a, uint b)
            {
                uint r = a - b;
                c.N = (int)r < 0;
                c.Z = r == 0u;
                c.C = a >= b;
                c.V = (int)((a ^ b) & (a ^ r)) < 0;
            }

            // N different from V is ARM's signed less-than. For example, a = 2147483648 and b = 1
            // give r = 2147483647, so N is clear and V is set, and the result is true, since a is
            // negative as a signed value.
            static bool SignedLess(RecompContext c, uint a, uint b)
            {
                uint r = a - b;
                c.N = (int)r < 0;
                c.V = (int)((a ^ b) & (a ^ r)) < 0;
                return c.N != c.V;
            }
    }

        }
    }
}
