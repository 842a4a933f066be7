/*
 * Updates a structure reached through R0 and several global tables, working on emulated ARM
 * registers in a RecompContext. It toggles a flag at 36187168 from a halfword counter. It then
 * steps a state byte and two values swinging between -4096 and 4096 in each of 17 entries at
 * 36187404, and finally makes two passes over tables copied onto the stack. Calls are bracketed by
 * PushActiveCall and PopActiveCall, and labels at call sites and branch targets let a pending
 * resume re-enter mid-body. The epilogue pops the saved registers and then returns, jumps within
 * the body, throws JumpError or hands off to IndirectJump.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// Takes all input through ctx. R0 points to an object whose word at +24 becomes the
            /// base kept in R5, R14 holds the return address and R13 the stack pointer. Results are
            /// left in memory. R3–R7 are restored from the stack before exit, while R0–R2 and the
            /// flags keep whatever the last step left in them.
            /// </summary>
            public static void OV1_FUN_022821A0(RecompContext ctx) {
                // Records entry under this function's own address, which is also the first block
                // charged and noted below.
                Recomp.NoteEntry(36184480u);
                // Bit 0 of R14 carries the Thumb state, so it is cleared here. The epilogue
                // compares the popped return address, also with bit 0 cleared, against this value
                // to tell an ordinary return from any other jump.
                uint caller = ctx.R14 & ~1u;
                // When a resume is pending, these checks offer each re-entry address in ascending
                // order and jump to the label of the first one TakePendingResume accepts. The
                // addresses are call sites given to PushActiveCall and branch targets. If none is
                // accepted, execution falls through to the prologue as on a normal entry.
                if (Recomp.HasPendingResume) {
                    // For example, 36184514 is the address pushed for the first FUN_01FF8764 call,
                    // so accepting it resumes at L0, just after that call, with whatever registers
                    // ctx already holds.
                    if (Recomp.TakePendingResume(36184514u)) { goto L0; }
                    if (Recomp.TakePendingResume(36184560u)) { goto L1; }
                    if (Recomp.TakePendingResume(36184568u)) { goto L2; }
                    if (Recomp.TakePendingResume(36184602u)) { goto L3; }
                    if (Recomp.TakePendingResume(36184612u)) { goto L4; }
                    if (Recomp.TakePendingResume(36184634u)) { goto L5; }
                    if (Recomp.TakePendingResume(36184652u)) { goto L6; }
                    if (Recomp.TakePendingResume(36184670u)) { goto L7; }
                    if (Recomp.TakePendingResume(36184680u)) { goto L8; }
                    if (Recomp.TakePendingResume(36184682u)) { goto L9; }
                    if (Recomp.TakePendingResume(36184688u)) { goto L10; }
                    if (Recomp.TakePendingResume(36184696u)) { goto L11; }
                    if (Recomp.TakePendingResume(36184700u)) { goto L12; }
                    if (Recomp.TakePendingResume(36184718u)) { goto L13; }
                    if (Recomp.TakePendingResume(36184726u)) { goto L14; }
                    if (Recomp.TakePendingResume(36184736u)) { goto L15; }
                    if (Recomp.TakePendingResume(36184760u)) { goto L16; }
                    if (Recomp.TakePendingResume(36184784u)) { goto L17; }
                    if (Recomp.TakePendingResume(36184930u)) { goto L18; }
                    if (Recomp.TakePendingResume(36184948u)) { goto L19; }
                    if (Recomp.TakePendingResume(36184964u)) { goto L20; }
                    if (Recomp.TakePendingResume(36184984u)) { goto L21; }
                    if (Recomp.TakePendingResume(36185026u)) { goto L22; }
                    if (Recomp.TakePendingResume(36185032u)) { goto L23; }
                    if (Recomp.TakePendingResume(36185036u)) { goto L24; }
                    if (Recomp.TakePendingResume(36185040u)) { goto L25; }
                    if (Recomp.TakePendingResume(36185058u)) { goto L26; }
                    if (Recomp.TakePendingResume(36185060u)) { goto L27; }
                    if (Recomp.TakePendingResume(36185080u)) { goto L28; }
                    if (Recomp.TakePendingResume(36185100u)) { goto L29; }
                    if (Recomp.TakePendingResume(36185114u)) { goto L30; }
                    if (Recomp.TakePendingResume(36185124u)) { goto L31; }
                    if (Recomp.TakePendingResume(36185144u)) { goto L32; }
                    if (Recomp.TakePendingResume(36185158u)) { goto L33; }
                    if (Recomp.TakePendingResume(36185162u)) { goto L34; }
                    if (Recomp.TakePendingResume(36185164u)) { goto L35; }
                    if (Recomp.TakePendingResume(36185182u)) { goto L36; }
                    if (Recomp.TakePendingResume(36185200u)) { goto L37; }
                    if (Recomp.TakePendingResume(36185202u)) { goto L38; }
                    if (Recomp.TakePendingResume(36185216u)) { goto L39; }
                    if (Recomp.TakePendingResume(36185236u)) { goto L40; }
                    if (Recomp.TakePendingResume(36185270u)) { goto L41; }
                    if (Recomp.TakePendingResume(36185280u)) { goto L42; }
                    if (Recomp.TakePendingResume(36185316u)) { goto L43; }
                    if (Recomp.TakePendingResume(36185326u)) { goto L44; }
                    if (Recomp.TakePendingResume(36185334u)) { goto L45; }
                    if (Recomp.TakePendingResume(36185338u)) { goto L46; }
                    if (Recomp.TakePendingResume(36185366u)) { goto L47; }
                    if (Recomp.TakePendingResume(36185376u)) { goto L48; }
                    if (Recomp.TakePendingResume(36185386u)) { goto L49; }
                    if (Recomp.TakePendingResume(36185394u)) { goto L50; }
                    if (Recomp.TakePendingResume(36185398u)) { goto L51; }
                    if (Recomp.TakePendingResume(36185424u)) { goto L52; }
                    if (Recomp.TakePendingResume(36185436u)) { goto L53; }
                    if (Recomp.TakePendingResume(36185446u)) { goto L54; }
                    if (Recomp.TakePendingResume(36185448u)) { goto L55; }
                    if (Recomp.TakePendingResume(36185454u)) { goto L56; }
                    if (Recomp.TakePendingResume(36185462u)) { goto L57; }
                    if (Recomp.TakePendingResume(36185466u)) { goto L58; }
                    if (Recomp.TakePendingResume(36185480u)) { goto L59; }
                    if (Recomp.TakePendingResume(36185498u)) { goto L60; }
                    if (Recomp.TakePendingResume(36185524u)) { goto L61; }
                    if (Recomp.TakePendingResume(36185536u)) { goto L62; }
                    if (Recomp.TakePendingResume(36185544u)) { goto L63; }
                    if (Recomp.TakePendingResume(36185556u)) { goto L64; }
                    if (Recomp.TakePendingResume(36185574u)) { goto L65; }
                    if (Recomp.TakePendingResume(36185598u)) { goto L66; }
                    if (Recomp.TakePendingResume(36185610u)) { goto L67; }
                    if (Recomp.TakePendingResume(36185648u)) { goto L68; }
                    if (Recomp.TakePendingResume(36185658u)) { goto L69; }
                    if (Recomp.TakePendingResume(36185688u)) { goto L70; }
                    if (Recomp.TakePendingResume(36185722u)) { goto L71; }
                    if (Recomp.TakePendingResume(36185736u)) { goto L72; }
                    if (Recomp.TakePendingResume(36185740u)) { goto L73; }
                    if (Recomp.TakePendingResume(36185742u)) { goto L74; }
                    if (Recomp.TakePendingResume(36185756u)) { goto L75; }
                    if (Recomp.TakePendingResume(36185778u)) { goto L76; }
                    if (Recomp.TakePendingResume(36185782u)) { goto L77; }
                    if (Recomp.TakePendingResume(36185814u)) { goto L78; }
                    if (Recomp.TakePendingResume(36185832u)) { goto L79; }
                    if (Recomp.TakePendingResume(36185842u)) { goto L80; }
                    if (Recomp.TakePendingResume(36185844u)) { goto L81; }
                    if (Recomp.TakePendingResume(36185850u)) { goto L82; }
                    if (Recomp.TakePendingResume(36185858u)) { goto L83; }
                    if (Recomp.TakePendingResume(36185862u)) { goto L84; }
                    if (Recomp.TakePendingResume(36185878u)) { goto L85; }
                    if (Recomp.TakePendingResume(36185894u)) { goto L86; }
                    if (Recomp.TakePendingResume(36185922u)) { goto L87; }
                    if (Recomp.TakePendingResume(36185924u)) { goto L88; }
                    if (Recomp.TakePendingResume(36185944u)) { goto L89; }
                    if (Recomp.TakePendingResume(36185952u)) { goto L90; }
                }
                // Charges fetch cycles for the first block, records it, and runs due scheduler
                // events once Scheduler.Cycles reaches NextEvent. The same pattern appears at the
                // head of every loop below, so long loops still let events run.
                Scheduler.Cycles += CPUTiming.FetchCycles(36184480u, 16, true) + CPUTiming.FetchCycles(36184512u, 1, true);
                Recomp.NoteBlock(ctx, 36184480u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 36184480u);
                }
                // Pushes R3–R7 and R14 as six words below the old R13, lowest address first: R3
                // lands at R13-24 and the return address at R13-4. The epilogue pops the same
                // layout, so the order in both places must match.
                uint old = ctx.R13;
                uint ptr = old - 24u;
                Memory.Write32(ptr, ctx.R3);
                Memory.Write32(ptr + 4u, ctx.R4);
                Memory.Write32(ptr + 8u, ctx.R5);
                Memory.Write32(ptr + 12u, ctx.R6);
                Memory.Write32(ptr + 16u, ctx.R7);
                Memory.Write32(ptr + 20u, ctx.R14);
                // Credits back cycles because the six stores are sequential; the epilogue does the
                // same for its six loads.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ptr, 6, true);
                // R13 moves down only after the stores, and 200 more bytes are reserved for a
                // 224-byte frame. The locals fill R13+0 to R13+199: scalar slots up to +80, a
                // 19-halfword table at +84 and a 19-word table at +124.
                ctx.R13 = old - 24u;
                ctx.R13 = ctx.R13 - 200u;
                // R6 = 95 << 2 = 380 is an offset into the R5 structure. The word there is a
                // pointer, and 380 - 28 = 352 is added to it to form R4.
                ctx.R6 = 95u;
                // R5 is loaded from R0+24 and is not written again in this method, so every later
                // R5+offset access refers to the same structure.
                ctx.R5 = Loads.Word(ctx.R0 + 24u);
                ctx.R6 = ctx.R6 << 2;
                ctx.R0 = ctx.R6;
                // R7 = 1 << 12 = 4096; it becomes both R1 and R3 for the call below.
                ctx.R7 = 1u;
                ctx.R7 = ctx.R7 << 12;
                ctx.R1 = Loads.Word(ctx.R5 + ctx.R6);
                ctx.R0 = ctx.R0 - 28u;
                ctx.R4 = ctx.R1 + ctx.R0;
                // Each ReadWordCycles call charges one word read at the given address just before
                // a 32-bit constant is assigned. Here R2 gets 4294963200, which is -4096 as a
                // signed value.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(36185284u);
                ctx.R2 = 4294963200u;
                // Arguments for FUN_01FF8764: R0 = R4, R1 = 4096, R2 = -4096. The flag-setting
                // move that follows copies R7 into R3, so R3 = 4096 too, and it updates N, Z, C
                // and V as a MOVS would.
                ctx.R0 = ctx.R4;
                ctx.R1 = ctx.R7;
                { uint rn = ctx.R7; uint rd = 0u; uint res = rn + rd; ctx.N = (int)res < 0; ctx.Z = res == 0u; ctx.C = res < rn; ctx.V = (int)((rn ^ res) & (rd ^ res)) < 0; ctx.R3 = res; }
                // The calls to FUN_01FF8764, FUN_01FF87B0 and FUN_01FF877C add a fixed 2 cycles
                // instead of a JumpCycles cost.
                Scheduler.Cycles += 2L;
                // R14 gets the address after the call with bit 0 set, so the return lands in Thumb
                // state. PushActiveCall records the call site, the same address without bit 0,
                // while the callee runs.
                ctx.R14 = 36184515u;
                Recomp.PushActiveCall(36184514u);
                Funcs.FUN_01FF8764(ctx);
                Recomp.PopActiveCall();
                // If the callee left the runtime unwinding, TryResumeAt decides whether execution
                // continues at this site. When it returns false, the method exits at once,
                // skipping the epilogue and leaving R13 and the pushed registers as they are.
                // Every call below repeats this check.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36184514u)) return;
                L0:
                Scheduler.Cycles += CPUTiming.FetchCycles(36184512u, 11, true);
                // After the call, three words are written at R4+36, +40 and +44: 4096 << 7 =
                // 524288, 70 << 14 = 1146880, and 4294639616, which is -327680 signed.
                ctx.R0 = ctx.R7 << 7;
                Memory.Write32(ctx.R4 + 36u, ctx.R0);
                ctx.R0 = 70u;
                ctx.R0 = ctx.R0 << 14;
                Memory.Write32(ctx.R4 + 40u, ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(36185288u);
                ctx.R0 = 4294639616u;
                // R6 becomes 380 - 88 = 292. When the byte at R5+292 is zero, the counter update
                // and the whole block after it are skipped, and execution goes straight to L13.
                ctx.R6 = ctx.R6 - 88u;
                Memory.Write32(ctx.R4 + 44u, ctx.R0);
                ctx.R0 = Memory.Read8(ctx.R5 + ctx.R6);
                { uint res = ctx.R0; ctx.Z = res == 0u; }
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(36184718u, true);
                    goto L13;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(36184512u, 4, true) + CPUTiming.FetchCycles(36184544u, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(36185292u);
                // 36187168 is a global block. Its halfword at +2 is a counter, its byte at +0 a
                // flag, and its word at +8 receives a table value below. The counter is
                // incremented, stored, and read back before the compare.
                ctx.R0 = 36187168u;
                ctx.R1 = Loads.Halfword(ctx.R0 + 2u);
                ctx.R1 = ctx.R1 + 1u;
                Memory.Write16(ctx.R0 + 2u, (ushort)ctx.R1);
                ctx.R1 = Loads.Halfword(ctx.R0 + 2u);
                { uint rn = ctx.R1; uint rd = 30u; uint res = rn - rd; ctx.Z = res == 0u; ctx.C = rn >= rd; }
                // !C || Z means the counter is 30 or less unsigned, and nothing else changes. Once
                // the counter reaches 31, the flag is flipped and the counter is reset.
                if (!ctx.C || ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(36184568u, true);
                    goto L2;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(36184544u, 4, true);
                // R0 = flag XOR 1 while R1 is still 1. If the flag was not 1, the result is
                // nonzero and R1 = 1 is kept; otherwise R1 is cleared. A flag of 1 thus becomes 0
                // and a flag of 0 becomes 1, so the flag flips once every 31 passes.
                ctx.R0 = Memory.Read8(ctx.R0);
                ctx.R1 = 1u;
                { uint res = ctx.R0 ^ ctx.R1; ctx.Z = res == 0u; ctx.R0 = res; }
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(36184560u, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(36184544u, 1, true);
                    ctx.R1 = 0u;
                }
                L1:
                Scheduler.Cycles += CPUTiming.FetchCycles(36184544u, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(36185292u);
                ctx.R0 = 36187168u;
                // Stores the new flag and resets the counter to 0, so counting restarts from 1 on
                // the next pass.
                Memory.Write8(ctx.R0, (byte)ctx.R1);
                ctx.R1 = 0u;
                Memory.Write16(ctx.R0 + 2u, (ushort)ctx.R1);
                L2:
                Scheduler.Cycles += CPUTiming.FetchCycles(36184544u, 4, true) + CPUTiming.FetchCycles(36184576u, 7, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(36185296u);
                // R4 = 293. The signed byte at R5+293 indexes a table of signed halfwords at
                // 36186780, doubled because entries are two bytes; index 3 reads the halfword at
                // 36186786.
                ctx.R4 = 293u;
                ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R5 + ctx.R4);
                ctx.R1 = ctx.R0 << 1;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(36185300u);
                ctx.R0 = 36186780u;
                ctx.R2 = Loads.SignedHalfword(ctx.R0 + ctx.R1);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(36185292u);
                ctx.R1 = 36187168u;
                ctx.R0 = 0u;
                // R0 = ~0, which is -1 signed. The table value has already been stored at global+8
                // before this compare, and an entry of -1 skips to L13.
                ctx.R0 = ~ctx.R0;
                Memory.Write32(ctx.R1 + 8u, ctx.R2);
                { uint res = ctx.R2 - ctx.R0; ctx.Z = res == 0u; }
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(36184718u, true);
                    goto L13;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(36184576u, 3, true);
                // With a usable entry, the flag toggled above is tested. When the flag is zero,
                // execution also goes to L13, so the block that follows runs only while the flag
                // is nonzero.
                ctx.R0 = Memory.Read8(ctx.R1);
                { uint res = ctx.R0; ctx.Z = res == 0u; }
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(36184718u, true);
                    goto L13;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(36184576u, 3, true);
                // R6 counts indices from 0, and R7 = 0 is the value argument. R4 = 293 + 83 = 376
                // is the offset of the object pointer the loop uses.
                ctx.R6 = 0u;
                ctx.R7 = ctx.R6;
                ctx.R4 = ctx.R4 + 83u;
                L3:
                Scheduler.Cycles += CPUTiming.FetchCycles(36184576u, 3, true) + CPUTiming.FetchCycles(36184608u, 2, true);
                Recomp.NoteBlock(ctx, 36184602u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 36184602u);
                }
                // Loop body: FUN_0205A9C8 gets the object at R5+376, index R6 and value 0 from R7.
                ctx.R0 = Loads.Word(ctx.R5 + ctx.R4);
                ctx.R1 = ctx.R6;
                { uint rn = ctx.R7; uint rd = 0u; uint res = rn + rd; ctx.N = (int)res < 0; ctx.Z = res == 0u; ctx.C = res < rn; ctx.V = (int)((rn ^ res) & (rd ^ res)) < 0; ctx.R2 = res; }
                Scheduler.Cycles += CPUTiming.JumpCycles(33925576u, true);
                ctx.R14 = 36184613u;
                Recomp.PushActiveCall(36184612u);
                Funcs.FUN_0205A9C8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36184612u)) return;
                L4:
                Scheduler.Cycles += CPUTiming.FetchCycles(36184608u, 3, true);
                ctx.R6 = ctx.R6 + 1u;
                { uint rn = ctx.R6; uint rd = 5; uint res = rn - rd; ctx.N = (int)res < 0; ctx.V = (int)((rn ^ rd) & (rn ^ res)) < 0; }
                // N != V after R6 - 5 means R6 < 5 signed, so the calls receive indices 0 to 4 and
                // R6 = 5 leaves the loop.
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(36184602u, true);
                    goto L3;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(36184608u, 8, true);
                // After the loop, index 5 is passed with value 1. R6 is set to 1 and reused after
                // the call for the shifts 1 << 12 = 4096 and 1 << 19 = 524288.
                ctx.R4 = 94u;
                { uint tmp = ctx.R4 << 2; ctx.C = (ctx.R4 & 0x40000000u) != 0; ctx.R4 = tmp; }
                ctx.R0 = Loads.Word(ctx.R5 + ctx.R4);
                ctx.R1 = 5u;
                ctx.R2 = 1u;
                { uint res = 1u; ctx.N = (int)res < 0; ctx.Z = res == 0u; ctx.R6 = res; }
                Scheduler.Cycles += CPUTiming.JumpCycles(33925576u, true);
                ctx.R14 = 36184635u;
                Recomp.PushActiveCall(36184634u);
                Funcs.FUN_0205A9C8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36184634u)) return;
                L5:
                Scheduler.Cycles += CPUTiming.FetchCycles(36184608u, 3, true) + CPUTiming.FetchCycles(36184640u, 6, true);
                // R4 becomes the pointer at R5+376 plus 376 - 24 = 352. The call then receives the
                // same arguments as the first FUN_01FF8764 call, but for this object instead of
                // the one at R5+380.
                ctx.R0 = Loads.Word(ctx.R5 + ctx.R4);
                ctx.R4 = ctx.R4 - 24u;
                ctx.R4 = ctx.R0 + ctx.R4;
                ctx.R1 = ctx.R6 << 12;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(36185284u);
                ctx.R2 = 4294963200u;
                ctx.R0 = ctx.R4;
                { uint rn = ctx.R1; uint rd = 0u; uint res = rn + rd; ctx.N = (int)res < 0; ctx.Z = res == 0u; ctx.C = res < rn; ctx.V = (int)((rn ^ res) & (rd ^ res)) < 0; ctx.R3 = res; }
                Scheduler.Cycles += 2L;
                ctx.R14 = 36184653u;
                Recomp.PushActiveCall(36184652u);
                Funcs.FUN_01FF8764(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36184652u)) return;
                L6:
                Scheduler.Cycles += CPUTiming.FetchCycles(36184640u, 6, true);
                // Writes 524288 at R4+36, then reloads the signed table value stored at global+8.
                // A value of 0 or below takes the L9 branch.
                ctx.R0 = ctx.R6 << 19;
                Memory.Write32(ctx.R4 + 36u, ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(36185292u);
                ctx.R0 = 36187168u;
                ctx.R0 = Loads.Word(ctx.R0 + 8u);
                { uint rn = ctx.R0; uint rd = 0u; uint res = rn - rd; ctx.N = (int)res < 0; ctx.Z = res == 0u; ctx.V = (int)((rn ^ rd) & (rn ^ res)) < 0; }
                if (ctx.Z || ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(36184682u, true);
                    goto L9;
                }
                // Positive path: the value is shifted left 12 (5 becomes 20480) and passed to
                // FUN_020182C8. Its R0 result becomes the second argument to FUN_02018F44, with 63
                // << 24 = 1056964608 as the first.
                Scheduler.Cycles += CPUTiming.FetchCycles(36184640u, 3, true);
                { uint res = ctx.R0 << 12; ctx.N = (int)res < 0; ctx.Z = res == 0u; ctx.C = (ctx.R0 & 0x100000u) != 0; ctx.R0 = res; }
                Scheduler.Cycles += CPUTiming.JumpCycles(33653448u, false);
                ctx.R14 = 36184671u;
                Recomp.PushActiveCall(36184670u);
                Funcs.FUN_020182C8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36184670u)) return;
                L7:
                Scheduler.Cycles += CPUTiming.FetchCycles(36184640u, 1, true) + CPUTiming.FetchCycles(36184672u, 4, true);
                { uint rn = ctx.R0; uint rd = 0u; uint res = rn + rd; ctx.V = (int)((rn ^ res) & (rd ^ res)) < 0; ctx.R1 = res; }
                ctx.R0 = 63u;
                { uint res = ctx.R0 << 24; ctx.N = (int)res < 0; ctx.Z = res == 0u; ctx.C = (ctx.R0 & 0x100u) != 0; ctx.R0 = res; }
                Scheduler.Cycles += CPUTiming.JumpCycles(33656644u, false);
                ctx.R14 = 36184681u;
                Recomp.PushActiveCall(36184680u);
                Funcs.FUN_02018F44(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36184680u)) return;
                L8:
                Scheduler.Cycles += CPUTiming.FetchCycles(36184672u, 1, true);
                // Skips the other path. Both paths join at FUN_020189D8, and its R0 result is what
                // is written at R4+40.
                Scheduler.Cycles += CPUTiming.JumpCycles(36184696u, true);
                goto L11;
                // Zero-or-negative path: the same shift and FUN_020182C8 call, but the result
                // stays in R0 and 63 << 24 goes in R1 for FUN_02019174, the reverse argument order
                // from the positive path.
                L9:
                Scheduler.Cycles += CPUTiming.FetchCycles(36184672u, 3, true);
                { uint res = ctx.R0 << 12; ctx.N = (int)res < 0; ctx.Z = res == 0u; ctx.C = (ctx.R0 & 0x100000u) != 0; ctx.R0 = res; }
                Scheduler.Cycles += CPUTiming.JumpCycles(33653448u, false);
                ctx.R14 = 36184689u;
                Recomp.PushActiveCall(36184688u);
                Funcs.FUN_020182C8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36184688u)) return;
                L10:
                Scheduler.Cycles += CPUTiming.FetchCycles(36184672u, 4, true);
                ctx.R1 = 63u;
                { uint res = ctx.R1 << 24; ctx.N = (int)res < 0; ctx.Z = res == 0u; ctx.C = (ctx.R1 & 0x100u) != 0; ctx.R1 = res; }
                Scheduler.Cycles += CPUTiming.JumpCycles(33657204u, false);
                ctx.R14 = 36184697u;
                Recomp.PushActiveCall(36184696u);
                Funcs.FUN_02019174(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36184696u)) return;
                L11:
                Scheduler.Cycles += CPUTiming.FetchCycles(36184672u, 2, true);
                // Takes the R0 left by FUN_02018F44 or FUN_02019174; its own R0 result is stored
                // at R4+40 next.
                Scheduler.Cycles += CPUTiming.JumpCycles(33655256u, false);
                ctx.R14 = 36184701u;
                Recomp.PushActiveCall(36184700u);
                Funcs.FUN_020189D8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36184700u)) return;
                L12:
                Scheduler.Cycles += CPUTiming.FetchCycles(36184672u, 2, true) + CPUTiming.FetchCycles(36184704u, 7, true);
                // R4+44 gets 30 << 14 = 491520, then FUN_020308E4 runs on the object at R5+376 (94
                // << 2).
                Memory.Write32(ctx.R4 + 40u, ctx.R0);
                ctx.R0 = 30u;
                ctx.R0 = ctx.R0 << 14;
                Memory.Write32(ctx.R4 + 44u, ctx.R0);
                ctx.R0 = 94u;
                { uint res = ctx.R0 << 2; ctx.N = (int)res < 0; ctx.Z = res == 0u; ctx.C = (ctx.R0 & 0x40000000u) != 0; ctx.R0 = res; }
                ctx.R0 = Loads.Word(ctx.R5 + ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(33753316u, true);
                ctx.R14 = 36184719u;
                Recomp.PushActiveCall(36184718u);
                Funcs.FUN_020308E4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36184718u)) return;
                L13:
                Scheduler.Cycles += CPUTiming.FetchCycles(36184704u, 4, true);
                // L13 is reached after the block above and directly when the byte at R5+292 is
                // zero, the table entry is -1, or the flag is zero. R4 counts indices from 0, R7 =
                // 1 is the value, and R6 = 376 the pointer offset.
                ctx.R6 = 94u;
                ctx.R4 = 0u;
                ctx.R7 = 1u;
                ctx.R6 = ctx.R6 << 2;
                L14:
                Scheduler.Cycles += CPUTiming.FetchCycles(36184704u, 5, true);
                Recomp.NoteBlock(ctx, 36184726u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 36184726u);
                }
                // FUN_0205A9C8 gets indices 0 to 4 with value 1, the reverse of the earlier loop
                // that passed 0. The loop exits once R4 reaches 5.
                ctx.R0 = Loads.Word(ctx.R5 + ctx.R6);
                ctx.R1 = ctx.R4;
                { uint rn = ctx.R7; uint rd = 0u; uint res = rn + rd; ctx.N = (int)res < 0; ctx.Z = res == 0u; ctx.C = res < rn; ctx.V = (int)((rn ^ res) & (rd ^ res)) < 0; ctx.R2 = res; }
                Scheduler.Cycles += CPUTiming.JumpCycles(33925576u, true);
                ctx.R14 = 36184737u;
                Recomp.PushActiveCall(36184736u);
                Funcs.FUN_0205A9C8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36184736u)) return;
                L15:
                Scheduler.Cycles += CPUTiming.FetchCycles(36184736u, 3, true);
                ctx.R4 = ctx.R4 + 1u;
                { uint rn = ctx.R4; uint rd = 5; uint res = rn - rd; ctx.N = (int)res < 0; ctx.V = (int)((rn ^ rd) & (rn ^ res)) < 0; }
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(36184726u, true);
                    goto L14;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(36184736u, 9, true);
                // Index 5 gets value 0. R6 = 5 is kept for the shift 5 << 14 = 81920 below, and R7
                // = 0 becomes the entry index for the loop at L18.
                ctx.R0 = 94u;
                { uint tmp = ctx.R0 << 2; ctx.C = (ctx.R0 & 0x40000000u) != 0; ctx.R0 = tmp; }
                ctx.R0 = Loads.Word(ctx.R5 + ctx.R0);
                ctx.R1 = 5u;
                ctx.R2 = 0u;
                ctx.R6 = 5u;
                { uint res = 0u; ctx.N = (int)res < 0; ctx.Z = res == 0u; ctx.R7 = res; }
                Scheduler.Cycles += CPUTiming.JumpCycles(33925576u, true);
                ctx.R14 = 36184761u;
                Recomp.PushActiveCall(36184760u);
                Funcs.FUN_0205A9C8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36184760u)) return;
                L16:
                Scheduler.Cycles += CPUTiming.FetchCycles(36184736u, 4, true) + CPUTiming.FetchCycles(36184768u, 8, true);
                // R4 is again the pointer at R5+376 plus 352, and FUN_01FF8764 gets R1 = R3 = 4096
                // and R2 = -4096.
                ctx.R0 = 94u;
                ctx.R0 = ctx.R0 << 2;
                ctx.R1 = Loads.Word(ctx.R5 + ctx.R0);
                ctx.R0 = ctx.R0 - 24u;
                ctx.R4 = ctx.R1 + ctx.R0;
                ctx.R1 = 1u;
                ctx.R1 = ctx.R1 << 12;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(36185284u);
                ctx.R2 = 4294963200u;
                ctx.R0 = ctx.R4;
                { uint rn = ctx.R1; uint rd = 0u; uint res = rn + rd; ctx.N = (int)res < 0; ctx.Z = res == 0u; ctx.C = res < rn; ctx.V = (int)((rn ^ res) & (rd ^ res)) < 0; ctx.R3 = res; }
                Scheduler.Cycles += 2L;
                ctx.R14 = 36184785u;
                Recomp.PushActiveCall(36184784u);
                Funcs.FUN_01FF8764(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36184784u)) return;
                L17:
                Scheduler.Cycles += CPUTiming.FetchCycles(36184768u, 8, true) + CPUTiming.FetchCycles(36184800u, 16, true) + CPUTiming.FetchCycles(36184832u, 16, true) + CPUTiming.FetchCycles(36184864u, 16, true) + CPUTiming.FetchCycles(36184896u, 16, true) + CPUTiming.FetchCycles(36184928u, 1, true);
                // Fixed values at R4+36, +40 and +44: 1 << 19 = 524288, 95 << 12 = 389120 and 30
                // << 14 = 491520.
                ctx.R0 = 1u;
                ctx.R0 = ctx.R0 << 19;
                Memory.Write32(ctx.R4 + 36u, ctx.R0);
                ctx.R0 = 95u;
                ctx.R0 = ctx.R0 << 12;
                Memory.Write32(ctx.R4 + 40u, ctx.R0);
                ctx.R0 = 30u;
                ctx.R0 = ctx.R0 << 14;
                Memory.Write32(ctx.R4 + 44u, ctx.R0);
                // In the object at R5+376, the word at +404 (376 + 28) is a pointer. 240 is added
                // to it, and the word at that address plus 40 is increased by R6 << 14 = 81920.
                ctx.R0 = 94u;
                ctx.R0 = ctx.R0 << 2;
                ctx.R1 = Loads.Word(ctx.R5 + ctx.R0);
                ctx.R0 = ctx.R0 + 28u;
                ctx.R2 = Loads.Word(ctx.R1 + ctx.R0);
                ctx.R0 = ctx.R6 << 14;
                ctx.R2 = ctx.R2 + 240u;
                ctx.R1 = Loads.Word(ctx.R2 + 40u);
                ctx.R0 = ctx.R1 + ctx.R0;
                Memory.Write32(ctx.R2 + 40u, ctx.R0);
                // R6 is reused as a pointer: the word at R5+372 (376 - 4) plus 352. It is not
                // changed inside the entry loop, which reads from it and writes per-entry results
                // into it.
                ctx.R0 = 94u;
                ctx.R0 = ctx.R0 << 2;
                ctx.R0 = ctx.R0 - 4u;
                ctx.R1 = Loads.Word(ctx.R5 + ctx.R0);
                ctx.R0 = 94u;
                ctx.R0 = ctx.R0 << 2;
                ctx.R0 = ctx.R0 - 24u;
                ctx.R6 = ctx.R1 + ctx.R0;
                // These stores fill stack slots with offsets the loop reloads. R13+40, +44, +48,
                // +52, +56, +60, +64 and +68 get 372; R13+36 and +28 get 416; R13+32 gets the mask
                // 8 and R13+72 the mask 2. R13+36 and +28 are each written twice and keep 416, the
                // second value.
                ctx.R0 = 94u;
                ctx.R0 = ctx.R0 << 2;
                ctx.R0 = ctx.R0 - 4u;
                Memory.Write32(ctx.R13 + 40u, ctx.R0);
                ctx.R0 = 94u;
                ctx.R0 = ctx.R0 << 2;
                Memory.Write32(ctx.R13 + 36u, ctx.R0);
                ctx.R0 = ctx.R0 + 40u;
                Memory.Write32(ctx.R13 + 36u, ctx.R0);
                ctx.R0 = 8u;
                Memory.Write32(ctx.R13 + 32u, ctx.R0);
                ctx.R0 = 94u;
                ctx.R0 = ctx.R0 << 2;
                Memory.Write32(ctx.R13 + 28u, ctx.R0);
                ctx.R0 = ctx.R0 + 40u;
                Memory.Write32(ctx.R13 + 28u, ctx.R0);
                ctx.R0 = 94u;
                ctx.R0 = ctx.R0 << 2;
                ctx.R0 = ctx.R0 - 4u;
                Memory.Write32(ctx.R13 + 48u, ctx.R0);
                ctx.R0 = 94u;
                ctx.R0 = ctx.R0 << 2;
                ctx.R0 = ctx.R0 - 4u;
                Memory.Write32(ctx.R13 + 44u, ctx.R0);
                ctx.R0 = 94u;
                ctx.R0 = ctx.R0 << 2;
                ctx.R0 = ctx.R0 - 4u;
                Memory.Write32(ctx.R13 + 52u, ctx.R0);
                ctx.R0 = 94u;
                ctx.R0 = ctx.R0 << 2;
                ctx.R0 = ctx.R0 - 4u;
                Memory.Write32(ctx.R13 + 60u, ctx.R0);
                ctx.R0 = 94u;
                ctx.R0 = ctx.R0 << 2;
                ctx.R0 = ctx.R0 - 4u;
                Memory.Write32(ctx.R13 + 56u, ctx.R0);
                ctx.R0 = 2u;
                Memory.Write32(ctx.R13 + 72u, ctx.R0);
                ctx.R0 = 94u;
                ctx.R0 = ctx.R0 << 2;
                ctx.R0 = ctx.R0 - 4u;
                Memory.Write32(ctx.R13 + 68u, ctx.R0);
                ctx.R0 = 94u;
                ctx.R0 = ctx.R0 << 2;
                ctx.R0 = ctx.R0 - 4u;
                Memory.Write32(ctx.R13 + 64u, ctx.R0);
                L18:
                Scheduler.Cycles += CPUTiming.FetchCycles(36184928u, 8, true);
                // Entry loop over R7 = 0 to 16. Entries are 32 bytes in the table at 36187404, so
                // R4 = 36187404 + R7 * 32; entry 3 starts at 36187500.
                Recomp.NoteBlock(ctx, 36184930u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 36184930u);
                }
                Scheduler.Cycles += CPUTiming.ReadWordCycles(36185304u);
                ctx.R0 = 36187404u;
                ctx.R1 = ctx.R7 << 5;
                ctx.R4 = ctx.R0 + ctx.R1;
                ctx.R1 = Loads.Word(ctx.R0 + ctx.R1);
                // An entry whose first word is 255 << 12 = 1044480 or more (signed) is skipped
                // entirely, and the loop moves on at L62.
                ctx.R0 = 255u;
                ctx.R0 = ctx.R0 << 12;
                { uint rn = ctx.R1; uint rd = ctx.R0; uint res = rn - rd; ctx.N = (int)res < 0; ctx.V = (int)((rn ^ rd) & (rn ^ res)) < 0; }
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(36184948u, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(36184928u, 1, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(36185536u, true);
                    goto L62;
                }
                L19:
                Scheduler.Cycles += CPUTiming.FetchCycles(36184928u, 3, true);
                // The byte at entry+28 is a state. 1 goes to L20, 2 to L21, 3 to L25, and any
                // other value, including 0 and 4, goes straight to L27 with no transition.
                ctx.R0 = Memory.Read8(ctx.R4 + 28u);
                { uint res = ctx.R0 - 1u; ctx.Z = res == 0u; }
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(36184964u, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(36184928u, 2, true);
                    { uint res = ctx.R0 - 2u; ctx.Z = res == 0u; }
                    if (ctx.Z) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(36184984u, true);
                        goto L21;
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(36184928u, 1, true) + CPUTiming.FetchCycles(36184960u, 1, true);
                    { uint res = ctx.R0 - 3u; ctx.Z = res == 0u; }
                    if (ctx.Z) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(36185040u, true);
                        goto L25;
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(36184960u, 1, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(36185060u, true);
                    goto L27;
                }
                L20:
                Scheduler.Cycles += CPUTiming.FetchCycles(36184960u, 10, true);
                // State 1: entry+20 = 0, entry+24 = -4096, byte +29 = 0, byte +30 = 1, and the
                // state becomes 2 through the shared store at L26.
                ctx.R0 = 0u;
                Memory.Write32(ctx.R4 + 20u, ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(36185284u);
                ctx.R0 = 4294963200u;
                Memory.Write32(ctx.R4 + 24u, ctx.R0);
                ctx.R0 = 0u;
                Memory.Write8(ctx.R4 + 29u, (byte)ctx.R0);
                ctx.R0 = 1u;
                Memory.Write8(ctx.R4 + 30u, (byte)ctx.R0);
                ctx.R0 = 2u;
                Scheduler.Cycles += CPUTiming.JumpCycles(36185058u, true);
                goto L26;
                L21:
                Scheduler.Cycles += CPUTiming.FetchCycles(36184960u, 4, true);
                // State 2 waits until entry+20 is -4096 or lower. A value above -4096 leaves the
                // entry unchanged here.
                ctx.R1 = Loads.Word(ctx.R4 + 20u);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(36185284u);
                ctx.R0 = 4294963200u;
                { uint rn = ctx.R1; uint rd = ctx.R0; uint res = rn - rd; ctx.N = (int)res < 0; ctx.Z = res == 0u; ctx.V = (int)((rn ^ rd) & (rn ^ res)) < 0; }
                if (!ctx.Z && ctx.N == ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(36185060u, true);
                    goto L27;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(36184992u, 14, true);
                // Then entry+20 = 4096, entry+24 = 0, byte +29 = 1, byte +30 = 0, and the state
                // becomes 3. A word is then fetched for entry+16, using R7 - 1 as the index.
                ctx.R0 = 1u;
                ctx.R0 = ctx.R0 << 12;
                Memory.Write32(ctx.R4 + 20u, ctx.R0);
                ctx.R0 = 0u;
                Memory.Write32(ctx.R4 + 24u, ctx.R0);
                ctx.R0 = 1u;
                Memory.Write8(ctx.R4 + 29u, (byte)ctx.R0);
                ctx.R0 = 0u;
                Memory.Write8(ctx.R4 + 30u, (byte)ctx.R0);
                ctx.R0 = 3u;
                Memory.Write8(ctx.R4 + 28u, (byte)ctx.R0);
                // An index R7 - 1 below 8 (signed) reads the word at R5 + (R7 - 1) * 4; an index
                // of 8 or more reads at R5 + (R7 - 1) * 4 + 8, skipping two words. R7 = 5 reads
                // R5+16, and R7 = 10 reads R5+44.
                ctx.R0 = ctx.R7 - 1u;
                { uint rn = ctx.R0; uint rd = 8u; uint res = rn - rd; ctx.N = (int)res < 0; ctx.V = (int)((rn ^ rd) & (rn ^ res)) < 0; }
                if (ctx.N == ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(36185026u, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(36184992u, 2, true) + CPUTiming.FetchCycles(36185024u, 1, true);
                    { uint res = ctx.R0 << 2; ctx.N = (int)res < 0; ctx.Z = res == 0u; ctx.C = (ctx.R0 & 0x40000000u) != 0; ctx.R0 = res; }
                    ctx.R0 = Loads.Word(ctx.R5 + ctx.R0);
                    Scheduler.Cycles += CPUTiming.JumpCycles(36185032u, true);
                    goto L23;
                }
                L22:
                Scheduler.Cycles += CPUTiming.FetchCycles(36185024u, 3, true);
                ctx.R0 = ctx.R0 << 2;
                { uint rn = ctx.R5; uint rd = ctx.R0; uint res = rn + rd; ctx.N = (int)res < 0; ctx.Z = res == 0u; ctx.C = res < rn; ctx.V = (int)((rn ^ res) & (rd ^ res)) < 0; ctx.R0 = res; }
                ctx.R0 = Loads.Word(ctx.R0 + 8u);
                L23:
                Scheduler.Cycles += CPUTiming.FetchCycles(36185024u, 2, true);
                // The fetched word goes to OV1_FUN_022807E4, and its R0 result is kept at
                // entry+16. That result later feeds FUN_020185E8 and the sign-dependent conversion
                // chain.
                Scheduler.Cycles += CPUTiming.JumpCycles(36177892u, true);
                ctx.R14 = 36185037u;
                Recomp.PushActiveCall(36185036u);
                Funcs.OV1_FUN_022807E4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36185036u)) return;
                L24:
                Scheduler.Cycles += CPUTiming.FetchCycles(36185024u, 2, true);
                Memory.Write32(ctx.R4 + 16u, ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(36185060u, true);
                goto L27;
                L25:
                Scheduler.Cycles += CPUTiming.FetchCycles(36185024u, 4, true);
                // State 3 waits until entry+24 is -4096 or lower. Then entry+20 = 0, entry+24 =
                // -4096, and the state becomes 4.
                ctx.R1 = Loads.Word(ctx.R4 + 24u);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(36185284u);
                ctx.R0 = 4294963200u;
                { uint rn = ctx.R1; uint rd = ctx.R0; uint res = rn - rd; ctx.N = (int)res < 0; ctx.Z = res == 0u; ctx.V = (int)((rn ^ rd) & (rn ^ res)) < 0; }
                if (!ctx.Z && ctx.N == ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(36185060u, true);
                    goto L27;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(36185024u, 4, true) + CPUTiming.FetchCycles(36185056u, 1, true);
                ctx.R0 = 0u;
                Memory.Write32(ctx.R4 + 20u, ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(36185284u);
                ctx.R0 = 4294963200u;
                Memory.Write32(ctx.R4 + 24u, ctx.R0);
                ctx.R0 = 4u;
                L26:
                Scheduler.Cycles += CPUTiming.FetchCycles(36185056u, 1, true);
                // Shared state store for the 1 to 2 and 3 to 4 transitions; the new state comes in
                // R0.
                Memory.Write8(ctx.R4 + 28u, (byte)ctx.R0);
                L27:
                Scheduler.Cycles += CPUTiming.FetchCycles(36185056u, 3, true);
                // States 0 and 4 count as inactive. They skip the swing updates and leave 0 as the
                // flag kept at R13+24.
                ctx.R0 = Memory.Read8(ctx.R4 + 28u);
                { uint res = ctx.R0 - 4u; ctx.Z = res == 0u; }
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(36185162u, true);
                    goto L34;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(36185056u, 2, true);
                { uint res = ctx.R0; ctx.Z = res == 0u; }
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(36185162u, true);
                    goto L34;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(36185056u, 4, true);
                // Byte +29 chooses the step for entry+20: nonzero adds 1638, and zero adds
                // 4294965658, which is -1638.
                ctx.R0 = Memory.Read8(ctx.R4 + 29u);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(36185308u);
                ctx.R1 = 1638u;
                { uint res = ctx.R0; ctx.Z = res == 0u; }
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(36185080u, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(36185056u, 1, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(36185312u);
                    ctx.R1 = 4294965658u;
                }
                L28:
                Scheduler.Cycles += CPUTiming.FetchCycles(36185056u, 4, true) + CPUTiming.FetchCycles(36185088u, 3, true);
                // After the step, a value above 4096 is clamped to 4096 and byte +29 is cleared. A
                // value below -4096 is clamped to -4096 and byte +29 is set, so the value sweeps
                // back and forth. Rising from -4096 gives -2458, -820, 818, 2456, 4094, then 5732,
                // which clamps to 4096 and turns the direction down.
                ctx.R0 = Loads.Word(ctx.R4 + 20u);
                ctx.R1 = ctx.R0 + ctx.R1;
                ctx.R0 = 1u;
                ctx.R0 = ctx.R0 << 12;
                Memory.Write32(ctx.R4 + 20u, ctx.R1);
                { uint rn = ctx.R1; uint rd = ctx.R0; uint res = rn - rd; ctx.N = (int)res < 0; ctx.Z = res == 0u; ctx.V = (int)((rn ^ rd) & (rn ^ res)) < 0; }
                if (ctx.Z || ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(36185100u, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(36185088u, 3, true);
                    Memory.Write32(ctx.R4 + 20u, ctx.R0);
                    ctx.R0 = 0u;
                    Memory.Write8(ctx.R4 + 29u, (byte)ctx.R0);
                }
                L29:
                Scheduler.Cycles += CPUTiming.FetchCycles(36185088u, 4, true);
                ctx.R1 = Loads.Word(ctx.R4 + 20u);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(36185284u);
                ctx.R0 = 4294963200u;
                { uint rn = ctx.R1; uint rd = ctx.R0; uint res = rn - rd; ctx.N = (int)res < 0; ctx.V = (int)((rn ^ rd) & (rn ^ res)) < 0; }
                if (ctx.N == ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(36185114u, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(36185088u, 3, true);
                    Memory.Write32(ctx.R4 + 20u, ctx.R0);
                    ctx.R0 = 1u;
                    Memory.Write8(ctx.R4 + 29u, (byte)ctx.R0);
                }
                L30:
                Scheduler.Cycles += CPUTiming.FetchCycles(36185088u, 3, true) + CPUTiming.FetchCycles(36185120u, 1, true);
                // Entry+24 is stepped and clamped the same way, with byte +30 as its direction.
                ctx.R0 = Memory.Read8(ctx.R4 + 30u);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(36185308u);
                ctx.R1 = 1638u;
                { uint res = ctx.R0; ctx.Z = res == 0u; }
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(36185124u, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(36185120u, 1, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(36185312u);
                    ctx.R1 = 4294965658u;
                }
                L31:
                Scheduler.Cycles += CPUTiming.FetchCycles(36185120u, 7, true);
                ctx.R0 = Loads.Word(ctx.R4 + 24u);
                ctx.R1 = ctx.R0 + ctx.R1;
                ctx.R0 = 1u;
                ctx.R0 = ctx.R0 << 12;
                Memory.Write32(ctx.R4 + 24u, ctx.R1);
                { uint rn = ctx.R1; uint rd = ctx.R0; uint res = rn - rd; ctx.N = (int)res < 0; ctx.Z = res == 0u; ctx.V = (int)((rn ^ rd) & (rn ^ res)) < 0; }
                if (ctx.Z || ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(36185144u, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(36185120u, 3, true);
                    Memory.Write32(ctx.R4 + 24u, ctx.R0);
                    ctx.R0 = 0u;
                    Memory.Write8(ctx.R4 + 30u, (byte)ctx.R0);
                }
                L32:
                Scheduler.Cycles += CPUTiming.FetchCycles(36185120u, 4, true);
                ctx.R1 = Loads.Word(ctx.R4 + 24u);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(36185284u);
                ctx.R0 = 4294963200u;
                { uint rn = ctx.R1; uint rd = ctx.R0; uint res = rn - rd; ctx.N = (int)res < 0; ctx.V = (int)((rn ^ rd) & (rn ^ res)) < 0; }
                if (ctx.N == ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(36185158u, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(36185152u, 3, true);
                    Memory.Write32(ctx.R4 + 24u, ctx.R0);
                    ctx.R0 = 1u;
                    Memory.Write8(ctx.R4 + 30u, (byte)ctx.R0);
                }
                L33:
                Scheduler.Cycles += CPUTiming.FetchCycles(36185152u, 2, true);
                // R0 = 1 marks an active entry, and L34 gives 0 for states 0 and 4. The flag is
                // stored at R13+24 and reloaded, because later tests of it come after calls that
                // overwrite R0.
                ctx.R0 = 1u;
                Scheduler.Cycles += CPUTiming.JumpCycles(36185164u, true);
                goto L35;
                L34:
                Scheduler.Cycles += CPUTiming.FetchCycles(36185152u, 1, true);
                ctx.R0 = 0u;
                L35:
                Scheduler.Cycles += CPUTiming.FetchCycles(36185152u, 4, true);
                Memory.Write32(ctx.R13 + 24u, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13 + 24u);
                { uint res = ctx.R0; ctx.Z = res == 0u; }
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(36185202u, true);
                    goto L38;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(36185152u, 5, true);
                // Active entry: FUN_01FF87B0 gets the R6 object with entry+20 and entry+24. Then
                // FUN_01FF877C gets R0 = R1 = R6, R2 = R3 = 4096, and -4096 as the fifth argument
                // at R13+0.
                ctx.R1 = Loads.Word(ctx.R4 + 20u);
                ctx.R2 = Loads.Word(ctx.R4 + 24u);
                { uint rn = ctx.R6; uint rd = 0u; uint res = rn + rd; ctx.N = (int)res < 0; ctx.Z = res == 0u; ctx.C = res < rn; ctx.V = (int)((rn ^ res) & (rd ^ res)) < 0; ctx.R0 = res; }
                Scheduler.Cycles += 2L;
                ctx.R14 = 36185183u;
                Recomp.PushActiveCall(36185182u);
                Funcs.FUN_01FF87B0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36185182u)) return;
                L36:
                Scheduler.Cycles += CPUTiming.FetchCycles(36185152u, 1, true) + CPUTiming.FetchCycles(36185184u, 8, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(36185284u);
                ctx.R0 = 4294963200u;
                ctx.R2 = 1u;
                ctx.R2 = ctx.R2 << 12;
                Memory.Write32(ctx.R13 + 0u, ctx.R0);
                ctx.R0 = ctx.R6;
                ctx.R1 = ctx.R6;
                { uint rn = ctx.R2; uint rd = 0u; uint res = rn + rd; ctx.N = (int)res < 0; ctx.Z = res == 0u; ctx.C = res < rn; ctx.V = (int)((rn ^ res) & (rd ^ res)) < 0; ctx.R3 = res; }
                Scheduler.Cycles += 2L;
                ctx.R14 = 36185201u;
                Recomp.PushActiveCall(36185200u);
                Funcs.FUN_01FF877C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36185200u)) return;
                L37:
                Scheduler.Cycles += CPUTiming.FetchCycles(36185184u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(36185216u, true);
                goto L39;
                L38:
                Scheduler.Cycles += CPUTiming.FetchCycles(36185184u, 7, true);
                // Inactive entry: FUN_01FF8764 runs on R6 with R1 = R3 = 4096 and R2 = -4096, the
                // same form used on R4 earlier.
                ctx.R1 = 1u;
                ctx.R1 = ctx.R1 << 12;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(36185284u);
                ctx.R2 = 4294963200u;
                ctx.R0 = ctx.R6;
                { uint rn = ctx.R1; uint rd = 0u; uint res = rn + rd; ctx.N = (int)res < 0; ctx.Z = res == 0u; ctx.C = res < rn; ctx.V = (int)((rn ^ res) & (rd ^ res)) < 0; ctx.R3 = res; }
                Scheduler.Cycles += 2L;
                ctx.R14 = 36185217u;
                Recomp.PushActiveCall(36185216u);
                Funcs.FUN_01FF8764(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36185216u)) return;
                L39:
                Scheduler.Cycles += CPUTiming.FetchCycles(36185216u, 7, true);
                // The first two words of the entry are copied to R6+36 and R6+40. An active entry
                // then gets 30 << 14 = 491520 for R6+44; an inactive entry computes that value at
                // L40.
                ctx.R0 = Loads.Word(ctx.R4);
                Memory.Write32(ctx.R6 + 36u, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R4 + 4u);
                Memory.Write32(ctx.R6 + 40u, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13 + 24u);
                { uint rn = ctx.R0; uint rd = 0u; uint res = rn - rd; ctx.Z = res == 0u; ctx.V = (int)((rn ^ rd) & (rn ^ res)) < 0; }
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(36185236u, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(36185216u, 3, true);
                    ctx.R0 = 30u;
                    { uint tmp = ctx.R0 << 14; ctx.C = (ctx.R0 & 0x40000u) != 0; ctx.R0 = tmp; }
                    Scheduler.Cycles += CPUTiming.JumpCycles(36185338u, true);
                    goto L46;
                }
                L40:
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(36185216u, 6, true) + CPUTiming.FetchCycles(36185248u, 6, true);
                // Computes (R7 - 1) mod 8 with C-style sign. R2 is the sign bit, and the shift,
                // subtract, rotate and add keep the low three bits, giving -1 when R7 = 0. The
                // result minus 8 is then multiplied by 10; for R7 = 3, 2 - 8 = -6 and R0 = -60.
                ctx.R0 = ctx.R7 - 1u;
                ctx.R2 = ctx.R0 >> 31;
                ctx.R1 = ctx.R0 << 29;
                { uint rn = ctx.R1; uint rd = ctx.R2; uint res = rn - rd; ctx.C = rn >= rd; ctx.R1 = res; }
                ctx.R0 = 29u;
                ctx.R1 = Shifter.ROR(ctx.R1, ctx.R0 & 0xFFu);
                ctx.R1 = ctx.R2 + ctx.R1;
                ctx.R1 = ctx.R1 - 8u;
                ctx.R0 = 10u;
                { uint res = ctx.R1 * ctx.R0; ctx.R0 = res; }
                { uint rn = ctx.R0; uint rd = 0u; uint res = rn - rd; ctx.N = (int)res < 0; ctx.Z = res == 0u; ctx.V = (int)((rn ^ rd) & (rn ^ res)) < 0; }
                // A product of 0 or less goes to L43. In both branches, R1 times 10 << 12 is what
                // gets passed on, not the product in R0, so R7 = 3 gives -6 * 40960 = -245760.
                if (ctx.Z || ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(36185316u, true);
                    goto L43;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(36185248u, 5, true);
                ctx.R0 = 10u;
                { uint tmp = ctx.R0 << 12; ctx.C = (ctx.R0 & 0x100000u) != 0; ctx.R0 = tmp; }
                { uint res = ctx.R1 * ctx.R0; ctx.R0 = res; ctx.N = (int)res < 0; ctx.Z = res == 0u; }
                // Positive path: the FUN_020182C8 result becomes the second argument to
                // FUN_02018F44, with 63 << 24 as the first.
                Scheduler.Cycles += CPUTiming.JumpCycles(33653448u, false);
                ctx.R14 = 36185271u;
                Recomp.PushActiveCall(36185270u);
                Funcs.FUN_020182C8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36185270u)) return;
                L41:
                Scheduler.Cycles += CPUTiming.FetchCycles(36185248u, 5, true);
                { uint rn = ctx.R0; uint rd = 0u; uint res = rn + rd; ctx.V = (int)((rn ^ res) & (rd ^ res)) < 0; ctx.R1 = res; }
                ctx.R0 = 63u;
                { uint res = ctx.R0 << 24; ctx.N = (int)res < 0; ctx.Z = res == 0u; ctx.C = (ctx.R0 & 0x100u) != 0; ctx.R0 = res; }
                Scheduler.Cycles += CPUTiming.JumpCycles(33656644u, false);
                ctx.R14 = 36185281u;
                Recomp.PushActiveCall(36185280u);
                Funcs.FUN_02018F44(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36185280u)) return;
                L42:
                Scheduler.Cycles += CPUTiming.FetchCycles(36185280u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(36185334u, true);
                goto L45;
                L43:
                Scheduler.Cycles += CPUTiming.FetchCycles(36185312u, 5, true);
                // Zero-or-negative path: FUN_020182C8, then FUN_02019174 with that result first
                // and 63 << 24 second. Both paths end in FUN_020189D8.
                ctx.R0 = 10u;
                { uint tmp = ctx.R0 << 12; ctx.C = (ctx.R0 & 0x100000u) != 0; ctx.R0 = tmp; }
                { uint res = ctx.R1 * ctx.R0; ctx.R0 = res; ctx.N = (int)res < 0; ctx.Z = res == 0u; }
                Scheduler.Cycles += CPUTiming.JumpCycles(33653448u, false);
                ctx.R14 = 36185327u;
                Recomp.PushActiveCall(36185326u);
                Funcs.FUN_020182C8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36185326u)) return;
                L44:
                Scheduler.Cycles += CPUTiming.FetchCycles(36185312u, 4, true);
                ctx.R1 = 63u;
                { uint res = ctx.R1 << 24; ctx.N = (int)res < 0; ctx.Z = res == 0u; ctx.C = (ctx.R1 & 0x100u) != 0; ctx.R1 = res; }
                Scheduler.Cycles += CPUTiming.JumpCycles(33657204u, false);
                ctx.R14 = 36185335u;
                Recomp.PushActiveCall(36185334u);
                Funcs.FUN_02019174(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36185334u)) return;
                L45:
                Scheduler.Cycles += CPUTiming.FetchCycles(36185312u, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33655256u, false);
                ctx.R14 = 36185339u;
                Recomp.PushActiveCall(36185338u);
                Funcs.FUN_020189D8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36185338u)) return;
                L46:
                Scheduler.Cycles += CPUTiming.FetchCycles(36185312u, 3, true) + CPUTiming.FetchCycles(36185344u, 11, true);
                // That result, or 491520 for an active entry, goes to R6+44.
                Memory.Write32(ctx.R6 + 44u, ctx.R0);
                // Using the offsets saved on the stack, clears the bit with value 8 in the word at
                // [R5+372] + 416.
                ctx.R0 = Loads.Word(ctx.R13 + 40u);
                ctx.R2 = Loads.Word(ctx.R13 + 32u);
                ctx.R1 = Loads.Word(ctx.R5 + ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13 + 36u);
                ctx.R0 = Loads.Word(ctx.R1 + ctx.R0);
                ctx.R0 = ctx.R0 & ~ctx.R2;
                ctx.R2 = Loads.Word(ctx.R13 + 28u);
                Memory.Write32(ctx.R1 + ctx.R2, ctx.R0);
                // Entry+16 is saved at R13+16 and passed to FUN_020185E8 with 13 in R1. The value
                // that call leaves in R1 is compared with 10 afterwards.
                ctx.R0 = Loads.Word(ctx.R4 + 16u);
                { uint res = 13u; ctx.N = (int)res < 0; ctx.Z = res == 0u; ctx.R1 = res; }
                Memory.Write32(ctx.R13 + 16u, ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(33654248u, false);
                ctx.R14 = 36185367u;
                Recomp.PushActiveCall(36185366u);
                Funcs.FUN_020185E8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36185366u)) return;
                L47:
                Scheduler.Cycles += CPUTiming.FetchCycles(36185344u, 2, true);
                { uint rn = ctx.R1; uint rd = 10u; uint res = rn - rd; ctx.N = (int)res < 0; ctx.C = rn >= rd; ctx.V = (int)((rn ^ rd) & (rn ^ res)) < 0; }
                // If that R1 is below 10, or the saved entry+16 equals 52, FUN_0205A9C8 gets the
                // object at R5+372, 18 and 0 at L48. Otherwise it gets 18 and 1 at L49.
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(36185376u, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(36185344u, 3, true);
                    ctx.R0 = Loads.Word(ctx.R13 + 16u);
                    { uint rn = ctx.R0; uint rd = 52u; uint res = rn - rd; ctx.Z = res == 0u; ctx.C = rn >= rd; ctx.V = (int)((rn ^ rd) & (rn ^ res)) < 0; }
                    if (!ctx.Z) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(36185386u, true);
                        goto L49;
                    }
                }
                L48:
                Scheduler.Cycles += CPUTiming.FetchCycles(36185376u, 5, true);
                ctx.R0 = Loads.Word(ctx.R13 + 44u);
                ctx.R1 = 18u;
                ctx.R0 = Loads.Word(ctx.R5 + ctx.R0);
                { uint res = 0u; ctx.N = (int)res < 0; ctx.Z = res == 0u; ctx.R2 = res; }
                Scheduler.Cycles += CPUTiming.JumpCycles(36185394u, true);
                goto L50;
                L49:
                Scheduler.Cycles += CPUTiming.FetchCycles(36185376u, 4, true);
                ctx.R0 = Loads.Word(ctx.R13 + 48u);
                ctx.R1 = 18u;
                ctx.R0 = Loads.Word(ctx.R5 + ctx.R0);
                { uint res = 1u; ctx.N = (int)res < 0; ctx.Z = res == 0u; ctx.R2 = res; }
                L50:
                Scheduler.Cycles += CPUTiming.FetchCycles(36185376u, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33925576u, true);
                ctx.R14 = 36185399u;
                Recomp.PushActiveCall(36185398u);
                Funcs.FUN_0205A9C8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36185398u)) return;
                L51:
                Scheduler.Cycles += CPUTiming.FetchCycles(36185376u, 5, true) + CPUTiming.FetchCycles(36185408u, 8, true);
                // FUN_020302FC gets R0 = [R5+372] + 24, R1 = 0, R2 = 0 and R3 = 1 << 12 = 4096,
                // with 0 and 1 as its fifth and sixth arguments at R13+0 and R13+4.
                ctx.R0 = 0u;
                Memory.Write32(ctx.R13 + 0u, ctx.R0);
                ctx.R0 = 1u;
                Memory.Write32(ctx.R13 + 4u, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13 + 52u);
                ctx.R3 = 1u;
                ctx.R0 = Loads.Word(ctx.R5 + ctx.R0);
                ctx.R1 = 0u;
                { uint rn = ctx.R0; uint rd = 24u; uint res = rn + rd; ctx.V = (int)((rn ^ res) & (rd ^ res)) < 0; ctx.R0 = res; }
                ctx.R2 = 0u;
                { uint tmp = ctx.R3 << 12; ctx.N = (int)tmp < 0; ctx.Z = tmp == 0u; ctx.C = (ctx.R3 & 0x100000u) != 0; ctx.R3 = tmp; }
                Scheduler.Cycles += CPUTiming.JumpCycles(33751804u, true);
                ctx.R14 = 36185425u;
                Recomp.PushActiveCall(36185424u);
                Funcs.FUN_020302FC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36185424u)) return;
                L52:
                Scheduler.Cycles += CPUTiming.FetchCycles(36185408u, 3, true);
                // Entry+16 is shifted left 12 and passed through FUN_020182C8, then FUN_02018F44
                // or FUN_02019174 by its sign, as the global table value was earlier, and then
                // FUN_020189D8.
                ctx.R0 = Loads.Word(ctx.R4 + 16u);
                { uint rn = ctx.R0; uint rd = 0u; uint res = rn - rd; ctx.N = (int)res < 0; ctx.Z = res == 0u; ctx.V = (int)((rn ^ rd) & (rn ^ res)) < 0; }
                if (ctx.Z || ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(36185448u, true);
                    goto L55;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(36185408u, 3, true);
                { uint res = ctx.R0 << 12; ctx.N = (int)res < 0; ctx.Z = res == 0u; ctx.C = (ctx.R0 & 0x100000u) != 0; ctx.R0 = res; }
                Scheduler.Cycles += CPUTiming.JumpCycles(33653448u, false);
                ctx.R14 = 36185437u;
                Recomp.PushActiveCall(36185436u);
                Funcs.FUN_020182C8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36185436u)) return;
                L53:
                Scheduler.Cycles += CPUTiming.FetchCycles(36185408u, 2, true) + CPUTiming.FetchCycles(36185440u, 3, true);
                { uint rn = ctx.R0; uint rd = 0u; uint res = rn + rd; ctx.V = (int)((rn ^ res) & (rd ^ res)) < 0; ctx.R1 = res; }
                ctx.R0 = 63u;
                { uint res = ctx.R0 << 24; ctx.N = (int)res < 0; ctx.Z = res == 0u; ctx.C = (ctx.R0 & 0x100u) != 0; ctx.R0 = res; }
                Scheduler.Cycles += CPUTiming.JumpCycles(33656644u, false);
                ctx.R14 = 36185447u;
                Recomp.PushActiveCall(36185446u);
                Funcs.FUN_02018F44(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36185446u)) return;
                L54:
                Scheduler.Cycles += CPUTiming.FetchCycles(36185440u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(36185462u, true);
                goto L57;
                L55:
                Scheduler.Cycles += CPUTiming.FetchCycles(36185440u, 3, true);
                { uint res = ctx.R0 << 12; ctx.N = (int)res < 0; ctx.Z = res == 0u; ctx.C = (ctx.R0 & 0x100000u) != 0; ctx.R0 = res; }
                Scheduler.Cycles += CPUTiming.JumpCycles(33653448u, false);
                ctx.R14 = 36185455u;
                Recomp.PushActiveCall(36185454u);
                Funcs.FUN_020182C8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36185454u)) return;
                L56:
                Scheduler.Cycles += CPUTiming.FetchCycles(36185440u, 4, true);
                ctx.R1 = 63u;
                { uint res = ctx.R1 << 24; ctx.N = (int)res < 0; ctx.Z = res == 0u; ctx.C = (ctx.R1 & 0x100u) != 0; ctx.R1 = res; }
                Scheduler.Cycles += CPUTiming.JumpCycles(33657204u, false);
                ctx.R14 = 36185463u;
                Recomp.PushActiveCall(36185462u);
                Funcs.FUN_02019174(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36185462u)) return;
                L57:
                Scheduler.Cycles += CPUTiming.FetchCycles(36185440u, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33655256u, false);
                ctx.R14 = 36185467u;
                Recomp.PushActiveCall(36185466u);
                Funcs.FUN_020189D8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36185466u)) return;
                L58:
                Scheduler.Cycles += CPUTiming.FetchCycles(36185440u, 3, true) + CPUTiming.FetchCycles(36185472u, 4, true);
                // The result goes into a local at R13+76, and the address of that local is passed
                // as R1 to FUN_02030140, with R0 = [R5+372] + 24.
                Memory.Write32(ctx.R13 + 76u, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13 + 60u);
                ctx.R1 = ctx.R13 + 76u;
                ctx.R0 = Loads.Word(ctx.R5 + ctx.R0);
                { uint rn = ctx.R0; uint rd = 24u; uint res = rn + rd; ctx.N = (int)res < 0; ctx.Z = res == 0u; ctx.C = res < rn; ctx.V = (int)((rn ^ res) & (rd ^ res)) < 0; ctx.R0 = res; }
                Scheduler.Cycles += CPUTiming.JumpCycles(33751360u, true);
                ctx.R14 = 36185481u;
                Recomp.PushActiveCall(36185480u);
                Funcs.FUN_02030140(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36185480u)) return;
                L59:
                Scheduler.Cycles += CPUTiming.FetchCycles(36185472u, 8, true);
                // R3 = 1 if the word at 36186592 + 20 is nonzero, else 0. R1 is the same [R5+372]
                // + 24 object.
                ctx.R0 = Loads.Word(ctx.R13 + 56u);
                ctx.R3 = 1u;
                ctx.R1 = Loads.Word(ctx.R5 + ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(36185956u);
                ctx.R0 = 36186592u;
                ctx.R1 = ctx.R1 + 24u;
                ctx.R0 = Loads.Word(ctx.R0 + 20u);
                { uint rn = ctx.R0; uint rd = 0u; uint res = rn - rd; ctx.Z = res == 0u; ctx.V = (int)((rn ^ rd) & (rn ^ res)) < 0; }
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(36185498u, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(36185472u, 1, true);
                    ctx.R3 = 0u;
                }
                L60:
                Scheduler.Cycles += CPUTiming.FetchCycles(36185472u, 3, true) + CPUTiming.FetchCycles(36185504u, 10, true);
                // Rewrites bit 1 of the halfword at R1+36. The mask 2 from R13+72 clears it, and
                // R3 shifted left 31 then right 30 moves bit 0 of R3 to bit 1. With R3 = 1 this
                // ORs in 2; with R3 = 0 the bit stays clear.
                ctx.R0 = Loads.Halfword(ctx.R1 + 36u);
                ctx.R2 = Loads.Word(ctx.R13 + 72u);
                ctx.R0 = ctx.R0 & ~ctx.R2;
                ctx.R2 = ctx.R3 << 16;
                ctx.R2 = ctx.R2 >> 16;
                ctx.R2 = ctx.R2 << 31;
                { uint res = ctx.R2 >> 30; ctx.C = (ctx.R2 & 0x20000000u) != 0; ctx.R2 = res; }
                { uint res = ctx.R0 | ctx.R2; ctx.N = (int)res < 0; ctx.Z = res == 0u; ctx.R0 = res; }
                Memory.Write16(ctx.R1 + 36u, (ushort)ctx.R0);
                // FUN_020308E4 then runs on the object at R5+372, and FUN_0205A9C8 gets that
                // object, 18 and 1.
                ctx.R0 = Loads.Word(ctx.R13 + 68u);
                ctx.R0 = Loads.Word(ctx.R5 + ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(33753316u, true);
                ctx.R14 = 36185525u;
                Recomp.PushActiveCall(36185524u);
                Funcs.FUN_020308E4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36185524u)) return;
                L61:
                Scheduler.Cycles += CPUTiming.FetchCycles(36185504u, 6, true);
                ctx.R0 = Loads.Word(ctx.R13 + 64u);
                ctx.R1 = 18u;
                ctx.R0 = Loads.Word(ctx.R5 + ctx.R0);
                { uint res = 1u; ctx.N = (int)res < 0; ctx.Z = res == 0u; ctx.R2 = res; }
                Scheduler.Cycles += CPUTiming.JumpCycles(33925576u, true);
                ctx.R14 = 36185537u;
                Recomp.PushActiveCall(36185536u);
                Funcs.FUN_0205A9C8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36185536u)) return;
                L62:
                Scheduler.Cycles += CPUTiming.FetchCycles(36185536u, 3, true);
                // Moves to the next entry. The loop ends after R7 = 16, so 17 entries (544 bytes)
                // are visited.
                ctx.R7 = ctx.R7 + 1u;
                { uint rn = ctx.R7; uint rd = 17u; uint res = rn - rd; ctx.N = (int)res < 0; ctx.V = (int)((rn ^ rd) & (rn ^ res)) < 0; }
                if (ctx.N == ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(36185544u, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(36185536u, 1, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(36184930u, true);
                    goto L18;
                }
                L63:
                Scheduler.Cycles += CPUTiming.FetchCycles(36185536u, 6, true);
                // After the loop, R6+36 gets 125 << 14 = 2048000.
                ctx.R0 = 125u;
                ctx.R0 = ctx.R0 << 14;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(36185960u);
                // Copies 19 halfwords from 36186252 to R13+84, 38 bytes up to R13+121. R1 counts
                // down, and the copy stops when R1 reaches 0.
                ctx.R3 = 36186252u;
                Memory.Write32(ctx.R6 + 36u, ctx.R0);
                ctx.R2 = ctx.R13 + 84u;
                ctx.R1 = 19u;
                L64:
                Scheduler.Cycles += CPUTiming.FetchCycles(36185536u, 6, true);
                Recomp.NoteBlock(ctx, 36185556u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 36185556u);
                }
                ctx.R0 = Loads.Halfword(ctx.R3);
                ctx.R3 = ctx.R3 + 2u;
                Memory.Write16(ctx.R2, (ushort)ctx.R0);
                ctx.R2 = ctx.R2 + 2u;
                { uint res = ctx.R1 - 1u; ctx.Z = res == 0u; ctx.R1 = res; }
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(36185556u, true);
                    goto L64;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(36185568u, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(36185964u);
                // Then copies 9 pairs of words from 36186416 to R13+124 (72 bytes), plus one more
                // word after the loop, so the 19 words end at R13+199.
                ctx.R4 = 36186416u;
                ctx.R3 = ctx.R13 + 124u;
                ctx.R2 = 9u;
                L65:
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(36185568u, 4, true);
                Recomp.NoteBlock(ctx, 36185574u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 36185574u);
                }
                // Each pass loads and stores two words, with SequentialSaving credited for each
                // pair. R4 and R3 advance by 8 per pass.
                uint src = ctx.R4;
                ctx.R0 = Memory.Read32(src);
                ctx.R1 = Memory.Read32(src + 4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(src, 2, false);
                ctx.R4 = src + 8u;
                uint dst = ctx.R3;
                Memory.Write32(dst, ctx.R0);
                Memory.Write32(dst + 4u, ctx.R1);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(dst, 2, true);
                ctx.R3 = dst + 8u;
                { uint res = ctx.R2 - 1u; ctx.Z = res == 0u; ctx.R2 = res; }
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(36185574u, true);
                    goto L65;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(36185568u, 8, true);
                // Copies the last word, then sets up a two-pass loop: R6 = 0, and R7 = [R5+396] +
                // 352 (99 << 2 = 396, minus 44).
                ctx.R0 = Loads.Word(ctx.R4);
                ctx.R6 = 0u;
                Memory.Write32(ctx.R3, ctx.R0);
                ctx.R0 = 99u;
                ctx.R0 = ctx.R0 << 2;
                ctx.R1 = Loads.Word(ctx.R5 + ctx.R0);
                ctx.R0 = ctx.R0 - 44u;
                ctx.R7 = ctx.R1 + ctx.R0;
                L66:
                Scheduler.Cycles += CPUTiming.FetchCycles(36185568u, 1, true) + CPUTiming.FetchCycles(36185600u, 4, true);
                Recomp.NoteBlock(ctx, 36185598u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 36185598u);
                }
                // Each pass reads the byte at R5+292 (73 << 2), the same byte tested at entry.
                // When it is zero, L88 sets the bit with value 8 in the word at [R5+396] + 416,
                // the bit that the nonzero path clears.
                ctx.R4 = 73u;
                ctx.R4 = ctx.R4 << 2;
                ctx.R0 = Memory.Read8(ctx.R5 + ctx.R4);
                { uint res = ctx.R0; ctx.Z = res == 0u; }
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(36185610u, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(36185600u, 1, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(36185924u, true);
                    goto L88;
                }
                L67:
                Scheduler.Cycles += CPUTiming.FetchCycles(36185600u, 11, true) + CPUTiming.FetchCycles(36185632u, 8, true);
                // Nonzero path: R13+12 keeps R5 + R6, and the signed byte at R5 + R6 + 293 is kept
                // at R13+8 as an index into both copied tables. For R6 = 1, that is the byte at
                // R5+294.
                ctx.R0 = ctx.R5 + ctx.R6;
                ctx.R1 = ctx.R4 + 1u;
                Memory.Write32(ctx.R13 + 12u, ctx.R0);
                ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R0 + ctx.R1);
                ctx.R2 = 8u;
                Memory.Write32(ctx.R13 + 8u, ctx.R0);
                // Clears the bit with value 8 (mask in R2) in the word at [R5+396] + 416, reached
                // as 292 + 104 and 292 + 124, then zeroes the counter at R13+20.
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0 + 104u;
                ctx.R1 = Loads.Word(ctx.R5 + ctx.R0);
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0 + 124u;
                ctx.R0 = Loads.Word(ctx.R1 + ctx.R0);
                ctx.R0 = ctx.R0 & ~ctx.R2;
                ctx.R2 = ctx.R4;
                ctx.R2 = ctx.R2 + 124u;
                Memory.Write32(ctx.R1 + ctx.R2, ctx.R0);
                ctx.R0 = 0u;
                Memory.Write32(ctx.R13 + 20u, ctx.R0);
                // R4 becomes 292 + 104 = 396, the offset of the object the inner loop passes.
                unchecked { { uint rn = ctx.R4; uint rd = 104u; uint res = rn + rd; ctx.C = res < rn; ctx.V = (int)((rn ^ res) & (rd ^ res)) < 0; ctx.R4 = res; } }
                L68:
                Scheduler.Cycles += CPUTiming.FetchCycles(36185632u, 5, true);
                Recomp.NoteBlock(ctx, 36185648u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 36185648u);
                }
                // Inner loop: FUN_0205A9C8 gets the object at R5+396, the counter reloaded from
                // R13+20, and 0. The counter is incremented on the stack, and the loop runs for
                // counter values 0 to 16.
                ctx.R0 = Loads.Word(ctx.R5 + ctx.R4);
                ctx.R1 = Loads.Word(ctx.R13 + 20u);
                { uint res = 0u; ctx.N = (int)res < 0; ctx.Z = res == 0u; ctx.R2 = res; }
                Scheduler.Cycles += CPUTiming.JumpCycles(33925576u, true);
                ctx.R14 = 36185659u;
                Recomp.PushActiveCall(36185658u);
                Funcs.FUN_0205A9C8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36185658u)) return;
                L69:
                Scheduler.Cycles += CPUTiming.FetchCycles(36185632u, 3, true) + CPUTiming.FetchCycles(36185664u, 2, true);
                ctx.R0 = Loads.Word(ctx.R13 + 20u);
                ctx.R0 = ctx.R0 + 1u;
                Memory.Write32(ctx.R13 + 20u, ctx.R0);
                { uint rn = ctx.R0; uint rd = 17u; uint res = rn - rd; ctx.N = (int)res < 0; ctx.C = rn >= rd; ctx.V = (int)((rn ^ rd) & (rn ^ res)) < 0; }
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(36185648u, true);
                    goto L68;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(36185664u, 10, true);
                // After the loop, the word table at R13+124 is indexed by the saved byte; index 4
                // reads R13+140. FUN_0205A9C8 gets the object, that word and 1.
                ctx.R1 = Loads.Word(ctx.R13 + 8u);
                ctx.R4 = 99u;
                ctx.R4 = ctx.R4 << 2;
                { uint res = ctx.R1 << 2; ctx.C = (ctx.R1 & 0x40000000u) != 0; ctx.R2 = res; }
                ctx.R1 = ctx.R13 + 124u;
                ctx.R1 = Loads.Word(ctx.R1 + ctx.R2);
                ctx.R0 = Loads.Word(ctx.R5 + ctx.R4);
                { uint res = 1u; ctx.N = (int)res < 0; ctx.Z = res == 0u; ctx.R2 = res; }
                Scheduler.Cycles += CPUTiming.JumpCycles(33925576u, true);
                ctx.R14 = 36185689u;
                Recomp.PushActiveCall(36185688u);
                Funcs.FUN_0205A9C8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36185688u)) return;
                L70:
                Scheduler.Cycles += CPUTiming.FetchCycles(36185664u, 4, true) + CPUTiming.FetchCycles(36185696u, 2, true);
                // Rereads the same byte unsigned at R5 + R6 + 293 (R4 - 103 = 293). A value above
                // 1 goes to L74, while 0 or 1 continue here. A signed index of -1 reads as 255
                // here and so takes L74.
                ctx.R1 = ctx.R4;
                ctx.R0 = Loads.Word(ctx.R13 + 12u);
                ctx.R1 = ctx.R1 - 103u;
                ctx.R0 = Memory.Read8(ctx.R0 + ctx.R1);
                { uint rn = ctx.R0; uint rd = 1u; uint res = rn - rd; ctx.Z = res == 0u; ctx.C = rn >= rd; }
                if (ctx.C && !ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(36185742u, true);
                    goto L74;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(36185696u, 11, true);
                // R6 * 12 selects a 12-byte record. The word at R5 + R6 * 12 + 304 (R4 = 396 - 92)
                // becomes R1, its negation goes in R2 and 4096 in R3, for FUN_01FF8764 on R7.
                ctx.R0 = 12u;
                { uint res = ctx.R6 * ctx.R0; ctx.R0 = res; }
                ctx.R0 = ctx.R5 + ctx.R0;
                ctx.R4 = ctx.R4 - 92u;
                ctx.R1 = Loads.Word(ctx.R0 + ctx.R4);
                ctx.R3 = 1u;
                ctx.R0 = ctx.R7;
                { uint rn = ctx.R1; uint rd = 0u; uint res = rd - rn; ctx.V = (int)((rd ^ rn) & (rd ^ res)) < 0; ctx.R2 = res; }
                { uint tmp = ctx.R3 << 12; ctx.N = (int)tmp < 0; ctx.Z = tmp == 0u; ctx.C = (ctx.R3 & 0x100000u) != 0; ctx.R3 = tmp; }
                Scheduler.Cycles += 2L;
                ctx.R14 = 36185723u;
                Recomp.PushActiveCall(36185722u);
                Funcs.FUN_01FF8764(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36185722u)) return;
                L71:
                Scheduler.Cycles += CPUTiming.FetchCycles(36185696u, 3, true) + CPUTiming.FetchCycles(36185728u, 2, true);
                // R7+36 gets 524288. The value for R7+40 is 1353728 on pass 0 and 225 << 12 =
                // 921600 on pass 1.
                ctx.R0 = 1u;
                ctx.R0 = ctx.R0 << 19;
                Memory.Write32(ctx.R7 + 36u, ctx.R0);
                { uint res = ctx.R6; ctx.Z = res == 0u; }
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(36185736u, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(36185728u, 2, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(36185968u);
                    ctx.R0 = 1353728u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(36185740u, true);
                    goto L73;
                }
                L72:
                Scheduler.Cycles += CPUTiming.FetchCycles(36185728u, 2, true);
                ctx.R0 = 225u;
                ctx.R0 = ctx.R0 << 12;
                L73:
                Scheduler.Cycles += CPUTiming.FetchCycles(36185728u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(36185782u, true);
                goto L77;
                L74:
                Scheduler.Cycles += CPUTiming.FetchCycles(36185728u, 7, true);
                // For a byte above 1, FUN_01FF8764 on R7 uses R1 = R3 = 4096 and R2 = -4096, and
                // afterwards R7+36 gets the record word at R5 + R6 * 12 + 304 itself.
                ctx.R1 = 1u;
                ctx.R1 = ctx.R1 << 12;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(36185972u);
                ctx.R2 = 4294963200u;
                ctx.R0 = ctx.R7;
                { uint rn = ctx.R1; uint rd = 0u; uint res = rn + rd; ctx.N = (int)res < 0; ctx.Z = res == 0u; ctx.C = res < rn; ctx.V = (int)((rn ^ res) & (rd ^ res)) < 0; ctx.R3 = res; }
                Scheduler.Cycles += 2L;
                ctx.R14 = 36185757u;
                Recomp.PushActiveCall(36185756u);
                Funcs.FUN_01FF8764(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36185756u)) return;
                L75:
                Scheduler.Cycles += CPUTiming.FetchCycles(36185728u, 2, true) + CPUTiming.FetchCycles(36185760u, 6, true);
                ctx.R0 = 12u;
                { uint res = ctx.R6 * ctx.R0; ctx.R0 = res; }
                ctx.R0 = ctx.R5 + ctx.R0;
                ctx.R4 = ctx.R4 - 92u;
                ctx.R0 = Loads.Word(ctx.R0 + ctx.R4);
                { uint res = ctx.R6; ctx.Z = res == 0u; }
                // Z was set from R6 just before this store, and the store leaves the flags alone,
                // so the branch still selects by pass: 5 << 18 = 1310720 on pass 0 and 58 << 14 =
                // 950272 on pass 1.
                Memory.Write32(ctx.R7 + 36u, ctx.R0);
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(36185778u, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(36185760u, 3, true);
                    ctx.R0 = 5u;
                    ctx.R0 = ctx.R0 << 18;
                    Scheduler.Cycles += CPUTiming.JumpCycles(36185782u, true);
                    goto L77;
                }
                L76:
                Scheduler.Cycles += CPUTiming.FetchCycles(36185760u, 2, true);
                ctx.R0 = 58u;
                ctx.R0 = ctx.R0 << 14;
                L77:
                Scheduler.Cycles += CPUTiming.FetchCycles(36185760u, 5, true) + CPUTiming.FetchCycles(36185792u, 11, true);
                // R7+40 gets the chosen value and R7+44 gets 115 << 12 = 471040. FUN_020302FC then
                // gets [R5+396] + 24, 0, 0, 4096 and the stack arguments 0 and 1, as in the entry
                // loop.
                Memory.Write32(ctx.R7 + 40u, ctx.R0);
                ctx.R0 = 115u;
                ctx.R0 = ctx.R0 << 12;
                Memory.Write32(ctx.R7 + 44u, ctx.R0);
                ctx.R1 = 0u;
                ctx.R0 = 99u;
                Memory.Write32(ctx.R13 + 0u, ctx.R1);
                ctx.R3 = 1u;
                Memory.Write32(ctx.R13 + 4u, ctx.R3);
                ctx.R0 = ctx.R0 << 2;
                ctx.R0 = Loads.Word(ctx.R5 + ctx.R0);
                ctx.R2 = 0u;
                { uint rn = ctx.R0; uint rd = 24u; uint res = rn + rd; ctx.V = (int)((rn ^ res) & (rd ^ res)) < 0; ctx.R0 = res; }
                { uint tmp = ctx.R3 << 12; ctx.N = (int)tmp < 0; ctx.Z = tmp == 0u; ctx.C = (ctx.R3 & 0x100000u) != 0; ctx.R3 = tmp; }
                Scheduler.Cycles += CPUTiming.JumpCycles(33751804u, true);
                ctx.R14 = 36185815u;
                Recomp.PushActiveCall(36185814u);
                Funcs.FUN_020302FC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36185814u)) return;
                L78:
                Scheduler.Cycles += CPUTiming.FetchCycles(36185792u, 5, true) + CPUTiming.FetchCycles(36185824u, 1, true);
                // The same saved index selects a signed halfword from the copied table at R13+84;
                // index 4 reads R13+92. That value goes through the sign-dependent FUN_020182C8
                // chain.
                ctx.R0 = Loads.Word(ctx.R13 + 8u);
                ctx.R1 = ctx.R0 << 1;
                ctx.R0 = ctx.R13 + 84u;
                ctx.R0 = Loads.SignedHalfword(ctx.R0 + ctx.R1);
                { uint rn = ctx.R0; uint rd = 0u; uint res = rn - rd; ctx.N = (int)res < 0; ctx.Z = res == 0u; ctx.V = (int)((rn ^ rd) & (rn ^ res)) < 0; }
                if (ctx.Z || ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(36185844u, true);
                    goto L81;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(36185824u, 3, true);
                { uint res = ctx.R0 << 12; ctx.N = (int)res < 0; ctx.Z = res == 0u; ctx.C = (ctx.R0 & 0x100000u) != 0; ctx.R0 = res; }
                Scheduler.Cycles += CPUTiming.JumpCycles(33653448u, false);
                ctx.R14 = 36185833u;
                Recomp.PushActiveCall(36185832u);
                Funcs.FUN_020182C8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36185832u)) return;
                L79:
                Scheduler.Cycles += CPUTiming.FetchCycles(36185824u, 5, true);
                { uint rn = ctx.R0; uint rd = 0u; uint res = rn + rd; ctx.V = (int)((rn ^ res) & (rd ^ res)) < 0; ctx.R1 = res; }
                ctx.R0 = 63u;
                { uint res = ctx.R0 << 24; ctx.N = (int)res < 0; ctx.Z = res == 0u; ctx.C = (ctx.R0 & 0x100u) != 0; ctx.R0 = res; }
                Scheduler.Cycles += CPUTiming.JumpCycles(33656644u, false);
                ctx.R14 = 36185843u;
                Recomp.PushActiveCall(36185842u);
                Funcs.FUN_02018F44(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36185842u)) return;
                L80:
                Scheduler.Cycles += CPUTiming.FetchCycles(36185824u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(36185858u, true);
                goto L83;
                L81:
                Scheduler.Cycles += CPUTiming.FetchCycles(36185824u, 3, true);
                { uint res = ctx.R0 << 12; ctx.N = (int)res < 0; ctx.Z = res == 0u; ctx.C = (ctx.R0 & 0x100000u) != 0; ctx.R0 = res; }
                Scheduler.Cycles += CPUTiming.JumpCycles(33653448u, false);
                ctx.R14 = 36185851u;
                Recomp.PushActiveCall(36185850u);
                Funcs.FUN_020182C8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36185850u)) return;
                L82:
                Scheduler.Cycles += CPUTiming.FetchCycles(36185824u, 3, true) + CPUTiming.FetchCycles(36185856u, 1, true);
                ctx.R1 = 63u;
                { uint res = ctx.R1 << 24; ctx.N = (int)res < 0; ctx.Z = res == 0u; ctx.C = (ctx.R1 & 0x100u) != 0; ctx.R1 = res; }
                Scheduler.Cycles += CPUTiming.JumpCycles(33657204u, false);
                ctx.R14 = 36185859u;
                Recomp.PushActiveCall(36185858u);
                Funcs.FUN_02019174(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36185858u)) return;
                L83:
                Scheduler.Cycles += CPUTiming.FetchCycles(36185856u, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33655256u, false);
                ctx.R14 = 36185863u;
                Recomp.PushActiveCall(36185862u);
                Funcs.FUN_020189D8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36185862u)) return;
                L84:
                Scheduler.Cycles += CPUTiming.FetchCycles(36185856u, 8, true);
                ctx.R4 = 99u;
                ctx.R4 = ctx.R4 << 2;
                // The result is stored at R13+80, and its address is passed to FUN_02030140 with
                // [R5+396] + 24.
                Memory.Write32(ctx.R13 + 80u, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R5 + ctx.R4);
                ctx.R1 = ctx.R13 + 80u;
                { uint rn = ctx.R0; uint rd = 24u; uint res = rn + rd; ctx.N = (int)res < 0; ctx.Z = res == 0u; ctx.C = res < rn; ctx.V = (int)((rn ^ res) & (rd ^ res)) < 0; ctx.R0 = res; }
                Scheduler.Cycles += CPUTiming.JumpCycles(33751360u, true);
                ctx.R14 = 36185879u;
                Recomp.PushActiveCall(36185878u);
                Funcs.FUN_02030140(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36185878u)) return;
                L85:
                Scheduler.Cycles += CPUTiming.FetchCycles(36185856u, 5, true) + CPUTiming.FetchCycles(36185888u, 2, true);
                // Same bit 1 rewrite as in the entry loop, but driven by the word at 36186592 + 16
                // and using the constant 2 directly instead of the stack slot.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(36185956u);
                ctx.R0 = 36186592u;
                ctx.R1 = Loads.Word(ctx.R5 + ctx.R4);
                ctx.R0 = Loads.Word(ctx.R0 + 16u);
                ctx.R1 = ctx.R1 + 24u;
                ctx.R3 = 1u;
                { uint rn = ctx.R0; uint rd = 0u; uint res = rn - rd; ctx.Z = res == 0u; ctx.V = (int)((rn ^ rd) & (rn ^ res)) < 0; }
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(36185894u, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(36185888u, 1, true);
                    ctx.R3 = 0u;
                }
                L86:
                Scheduler.Cycles += CPUTiming.FetchCycles(36185888u, 13, true) + CPUTiming.FetchCycles(36185920u, 1, true);
                ctx.R0 = Loads.Halfword(ctx.R1 + 36u);
                ctx.R2 = 2u;
                ctx.R0 = ctx.R0 & ~ctx.R2;
                ctx.R2 = ctx.R3 << 16;
                ctx.R2 = ctx.R2 >> 16;
                ctx.R2 = ctx.R2 << 31;
                ctx.R2 = ctx.R2 >> 30;
                ctx.R0 = ctx.R0 | ctx.R2;
                Memory.Write16(ctx.R1 + 36u, (ushort)ctx.R0);
                // Then FUN_020308E4 runs on the object at R5+396.
                ctx.R0 = 99u;
                { uint res = ctx.R0 << 2; ctx.N = (int)res < 0; ctx.Z = res == 0u; ctx.C = (ctx.R0 & 0x40000000u) != 0; ctx.R0 = res; }
                ctx.R0 = Loads.Word(ctx.R5 + ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(33753316u, true);
                ctx.R14 = 36185923u;
                Recomp.PushActiveCall(36185922u);
                Funcs.FUN_020308E4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36185922u)) return;
                L87:
                Scheduler.Cycles += CPUTiming.FetchCycles(36185920u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(36185944u, true);
                goto L89;
                L88:
                Scheduler.Cycles += CPUTiming.FetchCycles(36185920u, 10, true);
                // R4 ends as 416 here, and L66 sets it again at the start of the next pass.
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0 + 104u;
                ctx.R1 = ctx.R4;
                ctx.R0 = Loads.Word(ctx.R5 + ctx.R0);
                ctx.R1 = ctx.R1 + 124u;
                ctx.R2 = Loads.Word(ctx.R0 + ctx.R1);
                ctx.R1 = 8u;
                ctx.R1 = ctx.R1 | ctx.R2;
                ctx.R4 = ctx.R4 + 124u;
                Memory.Write32(ctx.R0 + ctx.R4, ctx.R1);
                L89:
                Scheduler.Cycles += CPUTiming.FetchCycles(36185920u, 3, true);
                // The second pass uses R6 = 1. After it, R6 = 2 ends the loop and execution falls
                // into the epilogue.
                ctx.R6 = ctx.R6 + 1u;
                { uint rn = ctx.R6; uint rd = 2u; uint res = rn - rd; ctx.N = (int)res < 0; ctx.Z = res == 0u; ctx.C = rn >= rd; ctx.V = (int)((rn ^ rd) & (rn ^ res)) < 0; }
                if (ctx.N == ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(36185952u, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(36185920u, 1, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(36185598u, true);
                    goto L66;
                }
                L90:
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(36185952u, 2, true);
                // Frees the 200 bytes of locals, then pops R3–R7 and the return address from the
                // layout written at entry, crediting SequentialSaving for the six loads.
                ctx.R13 = ctx.R13 + 200u;
                uint sp = ctx.R13;
                ctx.R3 = Memory.Read32(sp);
                ctx.R4 = Memory.Read32(sp + 4u);
                ctx.R5 = Memory.Read32(sp + 8u);
                ctx.R6 = Memory.Read32(sp + 12u);
                ctx.R7 = Memory.Read32(sp + 16u);
                // ret keeps bit 0, so the jump cost and the CPSR update at __return can both read
                // the Thumb state from it.
                uint ret = Memory.Read32(sp + 20u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 6, false);
                ctx.R13 = sp + 24u;
                // Charges the jump to the popped address as Thumb when bit 0 is set. An address
                // equal to caller is the normal return.
                Scheduler.Cycles += CPUTiming.JumpCycles(ret, (ret & 1u) != 0u);
                if ((ret & ~1u) == caller) {
                    // Function return.
                    goto __return;
                }
                // A popped address that matches one of these branch targets continues at its label
                // inside the body instead of leaving the method.
                uint target = ret & ~1u;
                switch (target) {
                    case 36184560u: goto L1;
                    case 36184568u: goto L2;
                    case 36184602u: goto L3;
                    case 36184682u: goto L9;
                    case 36184696u: goto L11;
                    case 36184718u: goto L13;
                    case 36184726u: goto L14;
                    case 36184930u: goto L18;
                    case 36184948u: goto L19;
                    case 36184964u: goto L20;
                    case 36184984u: goto L21;
                    case 36185026u: goto L22;
                    case 36185032u: goto L23;
                    case 36185040u: goto L25;
                    case 36185058u: goto L26;
                    case 36185060u: goto L27;
                    case 36185080u: goto L28;
                    case 36185100u: goto L29;
                    case 36185114u: goto L30;
                    case 36185124u: goto L31;
                    case 36185144u: goto L32;
                    case 36185158u: goto L33;
                    case 36185162u: goto L34;
                    case 36185164u: goto L35;
                    case 36185202u: goto L38;
                    case 36185216u: goto L39;
                    case 36185236u: goto L40;
                    case 36185316u: goto L43;
                    case 36185334u: goto L45;
                    case 36185338u: goto L46;
                    case 36185376u: goto L48;
                    case 36185386u: goto L49;
                    case 36185394u: goto L50;
                    case 36185448u: goto L55;
                    case 36185462u: goto L57;
                    case 36185498u: goto L60;
                    case 36185536u: goto L62;
                    case 36185544u: goto L63;
                    case 36185556u: goto L64;
                    case 36185574u: goto L65;
                    case 36185598u: goto L66;
                    case 36185610u: goto L67;
                    case 36185648u: goto L68;
                    case 36185736u: goto L72;
                    case 36185740u: goto L73;
                    case 36185742u: goto L74;
                    case 36185778u: goto L76;
                    case 36185782u: goto L77;
                    case 36185844u: goto L81;
                    case 36185858u: goto L83;
                    case 36185894u: goto L86;
                    case 36185924u: goto L88;
                    case 36185944u: goto L89;
                    case 36185952u: goto L90;
                }
                // Any other target from 36184482 to 36184482 + 2685 lies inside this function but
                // has no label, so JumpError is thrown. The unsigned subtraction also rejects
                // lower addresses: 36184480 - 36184482 wraps to 4294967294, which is not below
                // 2686.
                if (target - 36184482u < 2686u) {
                    throw Recomp.JumpError("OV1_FUN_022821A0", 36185954u, ret);
                }
                // Outside that range, R14 is captured before ret is handed to IndirectJump, and
                // TailJump then gets that link value and caller. Control afterwards falls through
                // to the CPSR update at __return.
                uint link = ctx.R14;
                Recomp.IndirectJump(ctx, ret);
                Recomp.TailJump(ctx, link, caller);
                // Bit 5 of the CPSR is the Thumb state bit. It is set from bit 0 of the return
                // address, and all other bits are kept.
                __return:
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ret & 1u) << 5), 255);
            }
        }
    }
}
