/*
 * Runs an emulated ARM routine that takes a context structure in R0, a table of 20-byte records in
 * R1 and a record count in R2, with a 180-byte local frame on the emulated stack. It first folds
 * the words at offsets 4 and 12 of every record into four running values through FUN_020315DC and
 * FUN_020315C8. It then scans the 20-byte entry table at context+4096+3384 and keeps at most 16
 * pointers from entries whose first four words pass signed comparisons against those values. Each
 * record is reset and tested against the kept pointers through FUN_02030D38; while the flag at
 * sp+52 stays set, it is then tested against a block chosen through FUN_02031D7C and FUN_020185E8,
 * whose 18-byte elements of nine signed halfwords are checked with rounded 12-bit-shifted products
 * and FUN_01FF8F20 results. Hits rewrite the record's halfword 0, bytes 2-3 and the words at
 * offsets 8 and 16, and every call site can be left during an unwind and re-entered through the
 * pending-resume checks at the top.
 */
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_01FFB12C(RecompContext ctx)
            {
                // Entry is reported with the same address used for the first block's NoteBlock and
                // HandleEvents calls below.
                Recomp.NoteEntry(33534252u);
                // The caller's link register with bit 0 (the Thumb bit) cleared; the epilogue
                // compares the popped R14 with it to tell a plain return from a jump elsewhere.
                uint returnAddress = ctx.R14 & ~1u;
                // When the runtime is resuming a frame that was unwound mid-call, the prologue is
                // skipped and control lands on the first label whose address TakePendingResume
                // accepts. These are call-return points and block starts, so the saved registers,
                // locals and ctx registers must already hold what that label expects.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(33534328u)) goto L0;
                    if (Recomp.TakePendingResume(33534352u)) goto L1;
                    if (Recomp.TakePendingResume(33534368u)) goto L2;
                    if (Recomp.TakePendingResume(33534384u)) goto L3;
                    if (Recomp.TakePendingResume(33534400u)) goto L4;
                    if (Recomp.TakePendingResume(33534408u)) goto L5;
                    if (Recomp.TakePendingResume(33534468u)) goto L6;
                    if (Recomp.TakePendingResume(33534564u)) goto L7;
                    if (Recomp.TakePendingResume(33534568u)) goto L8;
                    if (Recomp.TakePendingResume(33534576u)) goto L9;
                    if (Recomp.TakePendingResume(33534584u)) goto L10;
                    if (Recomp.TakePendingResume(33534668u)) goto L11;
                    if (Recomp.TakePendingResume(33534736u)) goto L12;
                    if (Recomp.TakePendingResume(33534768u)) goto L13;
                    if (Recomp.TakePendingResume(33534776u)) goto L14;
                    if (Recomp.TakePendingResume(33534792u)) goto L15;
                    if (Recomp.TakePendingResume(33534804u)) goto L16;
                    if (Recomp.TakePendingResume(33534828u)) goto L17;
                    if (Recomp.TakePendingResume(33534852u)) goto L18;
                    if (Recomp.TakePendingResume(33534932u)) goto L19;
                    if (Recomp.TakePendingResume(33534936u)) goto L20;
                    if (Recomp.TakePendingResume(33534944u)) goto L21;
                    if (Recomp.TakePendingResume(33534976u)) goto L22;
                    if (Recomp.TakePendingResume(33534996u)) goto L23;
                    if (Recomp.TakePendingResume(33535012u)) goto L24;
                    if (Recomp.TakePendingResume(33535092u)) goto L25;
                    if (Recomp.TakePendingResume(33535116u)) goto L26;
                    if (Recomp.TakePendingResume(33535140u)) goto L27;
                    if (Recomp.TakePendingResume(33535200u)) goto L28;
                    if (Recomp.TakePendingResume(33535268u)) goto L29;
                    if (Recomp.TakePendingResume(33535292u)) goto L30;
                    if (Recomp.TakePendingResume(33535312u)) goto L31;
                    if (Recomp.TakePendingResume(33535340u)) goto L32;
                    if (Recomp.TakePendingResume(33535584u)) goto L33;
                    if (Recomp.TakePendingResume(33535708u)) goto L34;
                    if (Recomp.TakePendingResume(33535780u)) goto L35;
                    if (Recomp.TakePendingResume(33535784u)) goto L36;
                    if (Recomp.TakePendingResume(33535920u)) goto L37;
                    if (Recomp.TakePendingResume(33536052u)) goto L38;
                    if (Recomp.TakePendingResume(33536056u)) goto L39;
                    if (Recomp.TakePendingResume(33536068u)) goto L40;
                    if (Recomp.TakePendingResume(33536080u)) goto L41;
                    if (Recomp.TakePendingResume(33536096u)) goto L42;
                    if (Recomp.TakePendingResume(33536104u)) goto L43;
                }
                // Block pattern used throughout: cycles are added first, NoteBlock logs the block
                // address, and HandleEvents runs only once Scheduler.Cycles has reached NextEvent,
                // so events are serviced at block boundaries of this routine.
                Scheduler.Cycles += 19;
                Recomp.NoteBlock(ctx, 33534252u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 33534252u); }
                // Prologue step one stores R0-R3 at sp-16..sp-4, lowest register at the lowest
                // address. After the full frame is built these land at sp+216..sp+231, so the
                // fourth argument (R3) sits at sp+228, which is later read and also passed by
                // address.
                uint sp = ctx.R13; uint storeBase = sp - 16;
                Memory.Write32(storeBase + 0, ctx.R0);
                Memory.Write32(storeBase + 4, ctx.R1);
                Memory.Write32(storeBase + 8, ctx.R2);
                Memory.Write32(storeBase + 12, ctx.R3);
                // The saving that CPUTiming.SequentialSaving computes for these 4 consecutive
                // stores is taken back off the cycle count; the same refund follows every
                // multi-word copy and the register reload in the epilogue.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(storeBase, 4, true);
                ctx.R13 = sp - 16; uint sp2 = ctx.R13; uint storeBase2 = sp2 - 36;
                Memory.Write32(storeBase2 + 0, ctx.R4);
                Memory.Write32(storeBase2 + 4, ctx.R5);
                Memory.Write32(storeBase2 + 8, ctx.R6);
                Memory.Write32(storeBase2 + 12, ctx.R7);
                Memory.Write32(storeBase2 + 16, ctx.R8);
                Memory.Write32(storeBase2 + 20, ctx.R9);
                Memory.Write32(storeBase2 + 24, ctx.R10);
                Memory.Write32(storeBase2 + 28, ctx.R11);
                Memory.Write32(storeBase2 + 32, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(storeBase2, 9, true);
                ctx.R13 = sp2 - 36; ctx.R13 = ctx.R13 - 180U;
                // sp+4 keeps the record table (R1), sp+0 the context (R0) and sp+8 the record
                // count (R2); every later phase reloads them from here because the registers are
                // reused.
                Memory.Write32(ctx.R13 + 4, ctx.R1);
                // All four running values are seeded from record 0: its word at offset 4 goes to
                // sp+164 and sp+168, its word at offset 12 to sp+172 and sp+176. The fold loop
                // starts at index 1, so with a count of 1 these seeds stay as they are.
                ctx.R1 = Loads.Word(ctx.R1+4);
                Memory.Write32(ctx.R13 + 0, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13+4);
                Memory.Write32(ctx.R13 + 168, ctx.R1);
                Memory.Write32(ctx.R13 + 164, ctx.R1);
                ctx.R0 = Loads.Word(ctx.R0+12);
                Memory.Write32(ctx.R13 + 8, ctx.R2);
                Memory.Write32(ctx.R13 + 176, ctx.R0);
                Memory.Write32(ctx.R13 + 172, ctx.R0);
                // R8 is the fold index starting at 1; R7, R6, R5 and R4 hold the addresses of
                // sp+164, sp+168, sp+172 and sp+176 so each can be passed as a pointer argument.
                ctx.R8 = 1;
                ctx.R7 = ctx.R13 + 164;
                ctx.R6 = ctx.R13 + 168;
                ctx.R5 = ctx.R13 + 172;
                ctx.R4 = ctx.R13 + 176;
                // Entering at the loop test means a count of 0 or 1 runs no fold iteration.
                Scheduler.Cycles += 2; goto L5;
            L0:
                Scheduler.Cycles += 6;
                Recomp.NoteBlock(ctx, 33534328u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 33534328u); }
                // R9 = table + index*20 addresses the current record; index 3 gives table+60. The
                // record's offset 4 is paired with FUN_020315DC for sp+164 and FUN_020315C8 for
                // sp+168, and offset 12 the same way for sp+172 and sp+176.
                ctx.R0 = Loads.Word(ctx.R13 + 4);
                ctx.R1 = 20;
                uint tmp0 = ctx.R8*ctx.R1+ctx.R0; uint res0 = tmp0; ctx.R9 = res0;
                ctx.R0 = ctx.R7;
                ctx.R1 = ctx.R9+4;
                // Call protocol used at every call site: charge jump cycles, set the emulated link
                // register to the return address, push it as the active call, run the callee, pop
                // it. If the runtime is unwinding and does not resume at that address, this method
                // returns at once and the frame is left for re-entry through the pending-resume
                // checks.
                Scheduler.Cycles += CPUTiming.JumpCycles(33756636u, false); ctx.R14 = 33534352; Recomp.PushActiveCall(33534352); Funcs.FUN_020315DC(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33534352u)) return;
            L1:
                Scheduler.Cycles += 4;
                // The callee's R0 replaces the running value at sp+164; the next three calls store
                // back into sp+168, sp+172 and sp+176 the same way.
                Memory.Write32(ctx.R13 + 164, ctx.R0);
                ctx.R0 = ctx.R6;
                ctx.R1 = ctx.R9+4;
                Scheduler.Cycles += CPUTiming.JumpCycles(33756616u, false); ctx.R14 = 33534368; Recomp.PushActiveCall(33534368); Funcs.FUN_020315C8(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33534368u)) return;
            L2:
                Scheduler.Cycles += 4;
                Memory.Write32(ctx.R13 + 168, ctx.R0);
                ctx.R0 = ctx.R5;
                ctx.R1 = ctx.R9+12;
                Scheduler.Cycles += CPUTiming.JumpCycles(33756636u, false); ctx.R14 = 33534384; Recomp.PushActiveCall(33534384); Funcs.FUN_020315DC(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33534384u)) return;
            L3:
                Scheduler.Cycles += 4;
                Memory.Write32(ctx.R13 + 172, ctx.R0);
                ctx.R1 = ctx.R9+12;
                ctx.R0 = ctx.R4;
                Scheduler.Cycles += CPUTiming.JumpCycles(33756616u, false); ctx.R14 = 33534400; Recomp.PushActiveCall(33534400); Funcs.FUN_020315C8(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33534400u)) return;
            L4:
                Scheduler.Cycles += 2;
                Memory.Write32(ctx.R13 + 176, ctx.R0);
                // Next record, falling into the loop test at L5.
                ctx.R8 = ctx.R8+1;
            L5:
                Scheduler.Cycles += 3;
                // The emulated CMP sets N, Z, C and V from index minus count; N != V means signed
                // less-than, so the loop continues. This N != V test is the signed-less-than check
                // used by every loop in the method.
                ctx.R0 = Loads.Word(ctx.R13 + 8);
                uint _cmp0 = ctx.R8;
                uint _cmp1 = ctx.R0;
                uint _cmp2 = _cmp0 - _cmp1;
                ctx.N = (int)_cmp2 < 0;
                ctx.Z = _cmp2 == 0;
                ctx.C = _cmp0 >= _cmp1;
                ctx.V = (int)((_cmp0 ^ _cmp1) & (_cmp0 ^ _cmp2)) < 0;
                if (ctx.N != ctx.V) { Scheduler.Cycles += 2; goto L0; }
                else {
                Scheduler.Cycles += 12;
                // Scan setup: R10 = context+4096 is the base for all high offsets, R7 is the entry
                // count at R10+3388, R2 the entry index, R9 the number of pointers kept and R11 =
                // sp+100 the 16-slot pointer array ending just below sp+164. R3-R6 take the folded
                // values from sp+168, sp+164, sp+176 and sp+172.
                ctx.R0 = Loads.Word(ctx.R13);
                ctx.R9 = 0;
                ctx.R10 = ctx.R0+4096;
                ctx.R2 = ctx.R9;
                ctx.R3 = Loads.Word(ctx.R13 + 168);
                ctx.R4 = Loads.Word(ctx.R13 + 164);
                ctx.R5 = Loads.Word(ctx.R13 + 176);
                ctx.R6 = Loads.Word(ctx.R13 + 172);
                ctx.R7 = Loads.Word(ctx.R10+3388);
                ctx.R11 = ctx.R13 + 100;
                // 0x7FFFFFFF is held in R8 only for the test in L6 that ends the scan when R3
                // equals it.
                ctx.R8 = 2147483647;
                Scheduler.Cycles += 2; goto L8; }
            L6:
                Scheduler.Cycles += 7;
                Recomp.NoteBlock(ctx, 33534468u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 33534468u); }
                ctx.R1 = 20;
                // Entry address = word at R10+3384 plus index*20; R1 keeps that address for the
                // field loads below while R0 takes the entry's first word.
                uint tmp1 = ctx.R2*ctx.R1; uint res1 = tmp1; ctx.R12 = res1;
                ctx.R0 = Loads.Word(ctx.R10+3384);
                ctx.R1 = ctx.R0+ctx.R12;
                ctx.R0 = Loads.Word(ctx.R0+ctx.R12);
                // An entry passes only if all four signed tests hold: R3 >= word 0, R4 <= word 4,
                // R5 >= word 8 and R6 <= word 12. For example R3 = 10 against word 0 = 5 passes
                // the first; any failure goes to L7 and the next entry.
                uint _cmp3 = ctx.R3;
                uint _cmp4 = ctx.R0;
                uint _cmp5 = _cmp3 - _cmp4;
                ctx.N = (int)_cmp5 < 0;
                ctx.V = (int)((_cmp3 ^ _cmp4) & (_cmp3 ^ _cmp5)) < 0;
                if (ctx.N != ctx.V) {
                Scheduler.Cycles += 2; goto L7; }
                else {
                Scheduler.Cycles += 3;
                ctx.R0 = Loads.Word(ctx.R1+4);
                uint _cmp6 = ctx.R4;
                uint _cmp7 = ctx.R0;
                uint _cmp8 = _cmp6 - _cmp7;
                ctx.N = (int)_cmp8 < 0;
                ctx.Z = _cmp8 == 0;
                ctx.V = (int)((_cmp6 ^ _cmp7) & (_cmp6 ^ _cmp8)) < 0;
                if (!ctx.Z && ctx.N == ctx.V) {
                Scheduler.Cycles += 2; goto L7; }
                else {
                Scheduler.Cycles += 3;
                ctx.R0 = Loads.Word(ctx.R1+8);
                uint _cmp9 = ctx.R5;
                uint _cmp10 = ctx.R0;
                uint _cmp11 = _cmp9 - _cmp10;
                ctx.N = (int)_cmp11 < 0;
                ctx.V = (int)((_cmp9 ^ _cmp10) & (_cmp9 ^ _cmp11)) < 0;
                if (ctx.N != ctx.V) {
                Scheduler.Cycles += 2; goto L7; }
                else {
                Scheduler.Cycles += 3;
                ctx.R0 = Loads.Word(ctx.R1+12);
                uint _cmp12 = ctx.R6;
                uint _cmp13 = ctx.R0;
                uint _cmp14 = _cmp12 - _cmp13;
                ctx.N = (int)_cmp14 < 0;
                ctx.Z = _cmp14 == 0;
                ctx.V = (int)((_cmp12 ^ _cmp13) & (_cmp12 ^ _cmp14)) < 0;
                if (!ctx.Z && ctx.N == ctx.V) {
                Scheduler.Cycles += 2; goto L7; }
                else {
                Scheduler.Cycles += 2;
                // A passing entry ends the scan instead of being kept when R3 equals 0x7FFFFFFF;
                // the pointers kept so far stay counted in R9.
                uint tmp2 = ctx.R3-ctx.R8; ctx.Z = tmp2 == 0;
                if (ctx.Z) {
                Scheduler.Cycles += 2; goto L9; }
                else {
                Scheduler.Cycles += 3;
                // With 16 pointers already kept the count is set back to 0 and the scan ends, so
                // the candidate loop below then tests none. Otherwise the entry's word at offset
                // 16 is stored at sp+100 + count*4 and the count grows by one.
                uint res2 = ctx.R9-16; ctx.Z = res2 == 0; if (ctx.Z) ctx.R9 = 0;
                if (ctx.Z) {
                Scheduler.Cycles += 2; goto L9; }
                else {
                Scheduler.Cycles += 3;
                ctx.R0 = Loads.Word(ctx.R1+16);
                Memory.Write32(ctx.R11+(ctx.R9<<2), ctx.R0);
                ctx.R9 = ctx.R9+1; } } } } } }
            L7:
                Scheduler.Cycles += 1;
                // Next entry; the loop continues while the index is signed-less-than R7, so a
                // count of 0 or less skips straight to L9.
                ctx.R2 = ctx.R2+1;
            L8:
                Scheduler.Cycles += 2;
                uint _cmp15 = ctx.R2;
                uint _cmp16 = ctx.R7;
                uint _cmp17 = _cmp15 - _cmp16;
                ctx.N = (int)_cmp17 < 0;
                ctx.V = (int)((_cmp15 ^ _cmp16) & (_cmp15 ^ _cmp17)) < 0;
                if (ctx.N != ctx.V) {
                Scheduler.Cycles += 2; goto L6; }
            L9:
                Scheduler.Cycles += 2;
                // The per-record loop starts at index 0; L43 stores the index at sp+56 and
                // performs the loop test.
                ctx.R0 = 0;
                Scheduler.Cycles += 2; goto L43;
            L10:
                Scheduler.Cycles += 23;
                Recomp.NoteBlock(ctx, 33534584u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 33534584u); }
                // R10 = table + index*20 becomes the current record. Its 12 bytes at offsets 4..15
                // are copied to sp+88..sp+99; FUN_02030D38 and FUN_02031D7C receive this copy by
                // address, and it is later overwritten with FUN_01FF8F20 results.
                ctx.R1 = Loads.Word(ctx.R13 + 56);
                ctx.R0 = 20;
                uint tmp3 = ctx.R1*ctx.R0; uint res3 = tmp3; ctx.R3 = res3;
                ctx.R0 = Loads.Word(ctx.R13 + 4);
                ctx.R6 = ctx.R13 + 88;
                ctx.R10 = ctx.R0+ctx.R3;
                ctx.R0 = ctx.R10+4;
                uint copySrc = ctx.R0;
                ctx.R0 = Memory.Read32(copySrc + 0);
                ctx.R1 = Memory.Read32(copySrc + 4);
                ctx.R2 = Memory.Read32(copySrc + 8);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(copySrc, 3, false);
                uint copyDst = ctx.R6;
                Memory.Write32(copyDst + 0, ctx.R0);
                Memory.Write32(copyDst + 4, ctx.R1);
                Memory.Write32(copyDst + 8, ctx.R2);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(copyDst, 3, true);
                // Each record is reset before testing: halfword 0 becomes 34816, the halfword at
                // offset 2 becomes 0 and the word at offset 16 becomes 0. R5 = 4101 and R4 = 4100
                // are compared later with candidates' halfword at offset 2, and sp+52 = 1 is the
                // flag that lets the block phase at L21 run.
                ctx.R5 = 4101;
                ctx.R0 = Loads.Word(ctx.R13 + 4);
                ctx.R1 = 34816;
                Memory.Write16(ctx.R0+ctx.R3, (ushort)ctx.R1);
                ctx.R7 = 0;
                Memory.Write16(ctx.R10+2, (ushort)ctx.R7);
                ctx.R0 = 1;
                Memory.Write32(ctx.R10+16, ctx.R7);
                Memory.Write32(ctx.R13 + 52, ctx.R0);
                ctx.R4 = ctx.R5-1;
                // Candidate loop: R7 walks the pointers kept by the scan, R9 is their count and
                // R11 the array base.
                ctx.R11 = ctx.R13 + 100;
                Scheduler.Cycles += 2; goto L20;
            L11:
                Scheduler.Cycles += 6;
                Recomp.NoteBlock(ctx, 33534668u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 33534668u); }
                // R8 is the candidate pointer. (w<<1)>>29 extracts bits 28-30 of its word at
                // offset 16 as a value 0-7; 0x60000000 gives 6. Value 6 goes on to the bit-20 test
                // below, any other value to L16.
                ctx.R8 = Loads.Word(ctx.R11+(ctx.R7<<2));
                ctx.R1 = Loads.Word(ctx.R8+16);
                ctx.R0 = ctx.R1<<1;
                ctx.R0 = ctx.R0>>29;
                uint _cmp18 = ctx.R0;
                uint _cmp19 = 6;
                uint _cmp20 = _cmp18 - _cmp19;
                ctx.Z = _cmp20 == 0;
                ctx.V = (int)((_cmp18 ^ _cmp19) & (_cmp18 ^ _cmp20)) < 0;
                if (!ctx.Z) {
                Scheduler.Cycles += 2; goto L16; }
                Scheduler.Cycles += 3;
                // (w<<11)>>31 isolates bit 20; when it is clear, L14 runs the same call without
                // the bit-22 check.
                ctx.R0 = ctx.R1<<11;
                uint tmp4 = ctx.R0>>31; uint dp4 = tmp4; ctx.N = (int)dp4 < 0;
                ctx.Z = dp4 == 0;
                ctx.C = ((ctx.R0) & 0x40000000) != 0;
                ctx.R0 = dp4;
                if (ctx.Z) {
                Scheduler.Cycles += 2; goto L14; }
                Scheduler.Cycles += 4;
                // (w<<9)>>30 takes bits 21-22 and the AND with 2 keeps bit 22; when it is clear
                // the candidate is skipped.
                ctx.R0 = ctx.R1<<9;
                ctx.R0 = ctx.R0>>30;
                uint res4 = ctx.R0&2; ctx.N = (int)res4 < 0;
                ctx.Z = res4 == 0;
                if (ctx.Z) {
                Scheduler.Cycles += 2; goto L19; }
                Scheduler.Cycles += 4;
                // FUN_02030D38 receives the candidate, the address of the record copy at sp+88 and
                // the address of the fourth argument's slot at sp+228; a zero result skips the
                // candidate.
                ctx.R0 = ctx.R8;
                ctx.R1 = ctx.R6;
                ctx.R2 = ctx.R13 + 228;
                Scheduler.Cycles += CPUTiming.JumpCycles(33754424u, false); ctx.R14 = 33534736; Recomp.PushActiveCall(33534736); Funcs.FUN_02030D38(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33534736u)) return;
            L12:
                Scheduler.Cycles += 2;
                // On a match, record halfword 0 becomes 33024, the candidate's word at offset 8 is
                // copied to record offset 8 and sp+52 is cleared, so L21 skips the block phase for
                // this record.
                uint tmp5 = ctx.R0;
                ctx.Z = tmp5 == 0;
                if (ctx.Z) {
                Scheduler.Cycles += 2; goto L19; }
                Scheduler.Cycles += 6;
                ctx.R0 = 33024;
                Memory.Write16(ctx.R10, (ushort)ctx.R0);
                ctx.R1 = Loads.Word(ctx.R8+8);
                ctx.R0 = 0;
                Memory.Write32(ctx.R13 + 52, ctx.R0);
                Memory.Write32(ctx.R10+8, ctx.R1);
            L13:
                Scheduler.Cycles += 2;
                Recomp.NoteBlock(ctx, 33534768u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 33534768u); }
                // The L12 and L14 paths both store the candidate at record offset 16 and leave the
                // candidate loop through L21. The L14 path leaves sp+52 set, so the block phase
                // still runs.
                Memory.Write32(ctx.R10+16, ctx.R8);
                Scheduler.Cycles += 2; goto L21;
            L14:
                Scheduler.Cycles += 4;
                // Bits 28-30 equal 6 and bit 20 is clear: a non-zero result ends the candidate
                // loop at L13, while a zero result moves on to the next candidate.
                ctx.R0 = ctx.R8;
                ctx.R1 = ctx.R6;
                ctx.R2 = ctx.R13 + 228;
                Scheduler.Cycles += CPUTiming.JumpCycles(33754424u, false); ctx.R14 = 33534792; Recomp.PushActiveCall(33534792); Funcs.FUN_02030D38(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33534792u)) return;
            L15:
                Scheduler.Cycles += 2;
                uint tmp6 = ctx.R0;
                ctx.Z = tmp6 == 0;
                if (ctx.Z) {
                Scheduler.Cycles += 2; goto L19; }
                else {
                Scheduler.Cycles += 1;
                Scheduler.Cycles += 2; goto L13; }
            L16:
                Scheduler.Cycles += 2;
                // R0 still holds bits 28-30 here. Value 5 goes straight to L18; any other value
                // first calls FUN_02030D38 and reaches L18 only on a zero result.
                uint tmp7 = ctx.R0;
                uint _cmp21 = tmp7;
                uint _cmp22 = 5;
                uint _cmp23 = _cmp21 - _cmp22;
                ctx.N = (int)_cmp23 < 0;
                ctx.Z = _cmp23 == 0;
                ctx.C = _cmp21 >= _cmp22;
                ctx.V = (int)((_cmp21 ^ _cmp22) & (_cmp21 ^ _cmp23)) < 0;
                if (ctx.Z) {
                Scheduler.Cycles += 2; goto L18; }
                Scheduler.Cycles += 4;
                ctx.R0 = ctx.R8;
                ctx.R1 = ctx.R6;
                ctx.R2 = ctx.R13 + 228;
                Scheduler.Cycles += CPUTiming.JumpCycles(33754424u, false); ctx.R14 = 33534828; Recomp.PushActiveCall(33534828); Funcs.FUN_02030D38(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33534828u)) return;
            L17:
                Scheduler.Cycles += 2;
                uint tmp8 = ctx.R0;
                ctx.Z = tmp8 == 0;
                if (ctx.Z) {
                Scheduler.Cycles += 2; goto L18; }
                else {
                Scheduler.Cycles += 4;
                // On a non-zero result the candidate is stored at offset 16 unless its halfword at
                // offset 2 equals 4100. The loop carries on either way, so a later candidate can
                // overwrite offset 16.
                ctx.R0 = Loads.Halfword(ctx.R8+2);
                uint res8 = ctx.R0 - ctx.R4;
                ctx.Z = res8 == 0;
                if (!ctx.Z) {
                Memory.Write32(ctx.R10+16, ctx.R8); }
                Scheduler.Cycles += 2; goto L19; }
            L18:
                Scheduler.Cycles += 7;
                // L18 acts only when the candidate's halfword at offset 2 is 4101 and bit 20 of
                // its word at offset 16 is set. The chain of conditional lines repeats a compare
                // that is reached only when the previous one matched.
                ctx.R0 = Loads.Halfword(ctx.R8+2);
                uint res9 = ctx.R0 - ctx.R5;
                ctx.Z = res9 == 0;
                if (ctx.Z) {
                ctx.R0 = Loads.Word(ctx.R8+16); }
                if (ctx.Z) {
                ctx.R0 = ctx.R0<<11; }
                if (ctx.Z) {
                ctx.R0 = ctx.R0>>31; }
                if (ctx.Z) {
                uint res10 = ctx.R0 - 1;
                ctx.Z = res10 == 0; }
                if (!ctx.Z) {
                Scheduler.Cycles += 2; goto L19; }
                else {
                Scheduler.Cycles += 13;
                // The candidate's word 8 plus the value at sp+228 is compared, signed, with record
                // offset 8. Only when the sum is smaller does the record take 4101 in halfword 0,
                // the candidate's halfword 0 at offset 2, the candidate at offset 16 and
                // 0x80000000 at offset 8, with sp+52 cleared. Example: 100 + 20 = 120 against 150
                // matches.
                ctx.R2 = Loads.Word(ctx.R8+8);
                ctx.R1 = Loads.Word(ctx.R13 + 228);
                ctx.R0 = Loads.Word(ctx.R10+8);
                ctx.R1 = ctx.R2+ctx.R1;
                uint _cmp24 = ctx.R1;
                uint _cmp25 = ctx.R0;
                uint _cmp26 = _cmp24 - _cmp25;
                ctx.N = (int)_cmp26 < 0;
                ctx.V = (int)((_cmp24 ^ _cmp25) & (_cmp24 ^ _cmp26)) < 0;
                if (ctx.N != ctx.V) {
                Memory.Write16(ctx.R10, (ushort)ctx.R5);
                }
                if (ctx.N != ctx.V) {
                ctx.R1 = Loads.Halfword(ctx.R8);
                }
                if (ctx.N != ctx.V) {
                ctx.R0 = 0;
                }
                if (ctx.N != ctx.V) {
                Memory.Write32(ctx.R13 + 52, ctx.R0);
                }
                if (ctx.N != ctx.V) {
                Memory.Write16(ctx.R10+2, (ushort)ctx.R1);
                }
                if (ctx.N != ctx.V) {
                Memory.Write32(ctx.R10+16, ctx.R8);
                }
                if (ctx.N != ctx.V) {
                ctx.R0 = 2147483648;
                }
                if (ctx.N != ctx.V) {
                Memory.Write32(ctx.R10+8, ctx.R0); } }
            L19:
                Scheduler.Cycles += 1;
                // Next candidate while R7 < R9; with no candidates the loop falls straight through
                // to L21.
                ctx.R7 = ctx.R7+1;
            L20:
                Scheduler.Cycles += 2;
                uint _cmp27 = ctx.R7;
                uint _cmp28 = ctx.R9;
                uint _cmp29 = _cmp27 - _cmp28;
                ctx.N = (int)_cmp29 < 0;
                ctx.V = (int)((_cmp27 ^ _cmp28) & (_cmp27 ^ _cmp29)) < 0;
                if (ctx.N != ctx.V) {
                Scheduler.Cycles += 2; goto L11; }
            L21:
                Scheduler.Cycles += 4;
                // A zero at sp+52 means a candidate cleared the flag, and the record is finished
                // (L42). R4 = 20 is the row stride used once the slot indices are known.
                ctx.R0 = Loads.Word(ctx.R13 + 52);
                ctx.R4 = 20;
                uint _cmp30 = ctx.R0;
                uint _cmp31 = 0;
                uint _cmp32 = _cmp30 - _cmp31;
                ctx.N = (int)_cmp32 < 0;
                ctx.Z = _cmp32 == 0;
                ctx.C = _cmp30 >= _cmp31;
                ctx.V = (int)((_cmp30 ^ _cmp31) & (_cmp30 ^ _cmp32)) < 0;
                if (ctx.Z) {
                Scheduler.Cycles += 2; goto L42; }
                Scheduler.Cycles += 4;
                // FUN_02031D7C gets the context, the record copy at sp+88 and an output area at
                // sp+80; its R0 result is kept in R5 and later compared with the first word of the
                // chosen block.
                ctx.R0 = Loads.Word(ctx.R13);
                ctx.R1 = ctx.R13 + 88;
                ctx.R2 = ctx.R13 + 80;
                Scheduler.Cycles += CPUTiming.JumpCycles(33758588u, false); ctx.R14 = 33534976; Recomp.PushActiveCall(33534976); Funcs.FUN_02031D7C(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33534976u)) return;
            L22:
                Scheduler.Cycles += 5;
                ctx.R5 = ctx.R0;
                ctx.R6 = 5;
                // The words at sp+80 and sp+84 each go through FUN_020185E8 with 5 as the second
                // argument, and the callee's R1 result replaces each word; R6 keeps the 5 for the
                // second call.
                ctx.R0 = Loads.Word(ctx.R13 + 80);
                ctx.R1 = ctx.R6;
                Scheduler.Cycles += CPUTiming.JumpCycles(33654248u, false); ctx.R14 = 33534996; Recomp.PushActiveCall(33534996); Funcs.FUN_020185E8(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33534996u)) return;
            L23:
                Scheduler.Cycles += 4;
                Memory.Write32(ctx.R13 + 80, ctx.R1);
                ctx.R0 = Loads.Word(ctx.R13 + 84);
                ctx.R1 = ctx.R6;
                Scheduler.Cycles += CPUTiming.JumpCycles(33654248u, false); ctx.R14 = 33535012; Recomp.PushActiveCall(33535012); Funcs.FUN_020185E8(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33535012u)) return;
            L24:
                Scheduler.Cycles += 4;
                // R6-6 is 0xFFFFFFFF; a FUN_02031D7C result equal to it skips this record.
                ctx.R0 = ctx.R6-6;
                uint res11 = ctx.R5 - ctx.R0;
                ctx.Z = res11 == 0;
                Memory.Write32(ctx.R13 + 84, ctx.R1);
                if (ctx.Z) {
                Scheduler.Cycles += 2; goto L42; }
                Scheduler.Cycles += 9;
                // Slot address = context + word84*20 + word80*4 + 4096 + 3268; word84 = 2 and
                // word80 = 3 give context + 4096 + 3268 + 52. R4 becomes the pointer stored there,
                // and the record is skipped unless that block's first word equals R5.
                ctx.R0 = Loads.Word(ctx.R13);
                uint tmp12 = ctx.R1*ctx.R4; uint dp12 = tmp12+ctx.R0; ctx.R0 = dp12;
                ctx.R1 = Loads.Word(ctx.R13 + 80);
                ctx.R0 = ctx.R0+(ctx.R1<<2);
                ctx.R0 = ctx.R0+4096;
                ctx.R4 = Loads.Word(ctx.R0+3268);
                ctx.R0 = Loads.Word(ctx.R4);
                uint _cmp33 = ctx.R5;
                uint _cmp34 = ctx.R0;
                uint _cmp35 = _cmp33 - _cmp34;
                ctx.N = (int)_cmp35 < 0;
                ctx.Z = _cmp35 == 0;
                ctx.C = _cmp33 >= _cmp34;
                ctx.V = (int)((_cmp33 ^ _cmp34) & (_cmp33 ^ _cmp35)) < 0;
                if (!ctx.Z) {
                Scheduler.Cycles += 2; goto L42; }
                Scheduler.Cycles += 7;
                // Record words 4, 8 and 12 each have the block's word at offset 12, 16 or 20
                // subtracted. Each difference goes to FUN_01FF8F20 with the block's word 8 as the
                // second argument, and the results overwrite sp+88, sp+92 and sp+96. sp+48 starts
                // at 0.
                ctx.R1 = Loads.Word(ctx.R10+4);
                ctx.R0 = Loads.Word(ctx.R4+12);
                ctx.R2 = 0;
                ctx.R0 = ctx.R1 - ctx.R0;
                ctx.R1 = Loads.Word(ctx.R4+8);
                Memory.Write32(ctx.R13 + 48, ctx.R2);
                // FUN_01FF8F20 is charged a flat 2 cycles here, without CPUTiming.JumpCycles, at
                // each of its call sites.
                Scheduler.Cycles += 2;
                ctx.R14 = 33535092; Recomp.PushActiveCall(33535092); Funcs.FUN_01FF8F20(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33535092u)) return;
            L25:
                Scheduler.Cycles += 6;
                Memory.Write32(ctx.R13 + 88, ctx.R0);
                ctx.R2 = Loads.Word(ctx.R10+8);
                ctx.R0 = Loads.Word(ctx.R4+16);
                ctx.R1 = Loads.Word(ctx.R4+8);
                ctx.R0 = ctx.R2 - ctx.R0;
                Scheduler.Cycles += 2;
                ctx.R14 = 33535116; Recomp.PushActiveCall(33535116); Funcs.FUN_01FF8F20(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33535116u)) return;
            L26:
                Scheduler.Cycles += 6;
                Memory.Write32(ctx.R13 + 92, ctx.R0);
                ctx.R2 = Loads.Word(ctx.R10+12);
                ctx.R0 = Loads.Word(ctx.R4+20);
                ctx.R1 = Loads.Word(ctx.R4+8);
                ctx.R0 = ctx.R2 - ctx.R0;
                Scheduler.Cycles += 2;
                ctx.R14 = 33535140; Recomp.PushActiveCall(33535140); Funcs.FUN_01FF8F20(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33535140u)) return;
            L27:
                Scheduler.Cycles += 17;
                // Item loop setup: sp+44 is the item index from 0, sp+60 = block+24 is the array
                // of 12-byte items and sp+68 = context+4096. sp+72 and sp+76 both hold 4096-4104 =
                // -8, the lower limit for the two quotients worked out per element.
                Memory.Write32(ctx.R13 + 96, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13 + 48);
                Memory.Write32(ctx.R13 + 44, ctx.R0);
                ctx.R0 = ctx.R4+24;
                Memory.Write32(ctx.R13 + 60, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13);
                ctx.R0 = ctx.R0+4096;
                Memory.Write32(ctx.R13 + 68, ctx.R0);
                ctx.R0 = 4104;
                ctx.R0 = 4096-ctx.R0;
                Memory.Write32(ctx.R13 + 76, ctx.R0);
                ctx.R0 = 4104;
                ctx.R0 = 4096-ctx.R0;
                Memory.Write32(ctx.R13 + 72, ctx.R0);
                Scheduler.Cycles += 2; goto L41;
            L28:
                Scheduler.Cycles += 11;
                Recomp.NoteBlock(ctx, 33535200u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 33535200u); }
                // Item address R5 = sp+60 + index*12. When the item's halfword 0 has any of its
                // low three bits set and the mask word at context+4096+3376 is non-zero, the item
                // is skipped if the mask bit numbered by item byte 3 is set; byte 3 = 4 tests mask
                // & 16.
                ctx.R1 = Loads.Word(ctx.R13 + 44);
                ctx.R0 = 12;
                uint tmp13 = ctx.R1*ctx.R0; uint res13 = tmp13; ctx.R2 = res13;
                ctx.R0 = Loads.Word(ctx.R13 + 60);
                ctx.R5 = ctx.R0+ctx.R2;
                ctx.R0 = Loads.Halfword(ctx.R0+ctx.R2);
                uint res14 = ctx.R0&7; ctx.Z = res14 == 0;
                if (!ctx.Z) {
                ctx.R0 = Loads.Word(ctx.R13 + 68); }
                if (!ctx.Z) {
                ctx.R2 = Loads.Word(ctx.R0+3376);
                uint _cmp36 = ctx.R2;
                uint _cmp37 = 0;
                uint _cmp38 = _cmp36 - _cmp37;
                ctx.Z = _cmp38 == 0;
                ctx.C = _cmp36 >= _cmp37; }
                if (ctx.Z) {
                Scheduler.Cycles += 2; goto L29; }
                else {
                Scheduler.Cycles += 7;
                ctx.R1 = Memory.Read8(ctx.R5+3);
                ctx.R0 = 1;
                uint res15 = ctx.R2&Shifter.LSL(ctx.R0, (ctx.R1&255)); ctx.Z = res15 == 0;
                if (ctx.Z) {
                ctx.R0 = 0; }
                uint res16 = ctx.R0; ctx.Z = res16 == 0;
                if (!ctx.Z) {
                Scheduler.Cycles += 2; goto L40; } }
            L29:
                Scheduler.Cycles += 6;
                // Elements are 18 bytes each: end = pointer + count*18, computed as (n + n*8)*2,
                // so a count of 3 gives 54. sp+40 holds the end address for the unsigned test at
                // L39.
                ctx.R0 = Loads.Halfword(ctx.R5+4);
                ctx.R6 = Loads.Word(ctx.R5+8);
                ctx.R0 = ctx.R0+(ctx.R0<<3);
                ctx.R0 = ctx.R6+(ctx.R0<<1);
                Memory.Write32(ctx.R13 + 40, ctx.R0);
                Scheduler.Cycles += 2; goto L39;
            L30:
                Scheduler.Cycles += 5;
                Recomp.NoteBlock(ctx, 33535292u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 33535292u); }
                // Each element is nine signed halfwords in three groups at offsets 0/2/4, 6/8/10
                // and 12/14/16. FUN_020322F4 gets sp+88 with the first halfword of each group, and
                // below sp+96 with the third; any non-zero result skips the element.
                ctx.R0 = Loads.Word(ctx.R13 + 88);
                ctx.R1 = Loads.SignedHalfword(ctx.R6);
                ctx.R2 = Loads.SignedHalfword(ctx.R6+6);
                ctx.R3 = Loads.SignedHalfword(ctx.R6+12);
                Scheduler.Cycles += CPUTiming.JumpCycles(33759988u, false); ctx.R14 = 33535312; Recomp.PushActiveCall(33535312); Funcs.FUN_020322F4(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33535312u)) return;
            L31:
                Scheduler.Cycles += 2;
                uint tmp17 = ctx.R0;
                uint _cmp39 = tmp17;
                uint _cmp40 = 0;
                uint _cmp41 = _cmp39 - _cmp40;
                ctx.N = (int)_cmp41 < 0;
                ctx.Z = _cmp41 == 0;
                ctx.C = _cmp39 >= _cmp40;
                ctx.V = (int)((_cmp39 ^ _cmp40) & (_cmp39 ^ _cmp41)) < 0;
                if (!ctx.Z) {
                Scheduler.Cycles += 2; goto L38; }
                Scheduler.Cycles += 5;
                ctx.R0 = Loads.Word(ctx.R13 + 96);
                ctx.R1 = Loads.SignedHalfword(ctx.R6+4);
                ctx.R2 = Loads.SignedHalfword(ctx.R6+10);
                ctx.R3 = Loads.SignedHalfword(ctx.R6+16);
                Scheduler.Cycles += CPUTiming.JumpCycles(33759988u, false); ctx.R14 = 33535340; Recomp.PushActiveCall(33535340); Funcs.FUN_020322F4(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33535340u)) return;
            L32:
                Scheduler.Cycles += 2;
                uint tmp18 = ctx.R0;
                ctx.Z = tmp18 == 0;
                if (!ctx.Z) {
                Scheduler.Cycles += 2; goto L38; }
                Scheduler.Cycles += 38;
                // Differences from group 0: sp+36 = sp+88 - h0, R7 = h12 - h0, sp+28 = h6 - h0,
                // R11 = sp+96 - h4, R8 = h16 - h4, sp+20 = h10 - h4. The copies shifted right by
                // 31 at sp+32, sp+24 and sp+64 are sign words for later signed 64-bit products.
                ctx.R0 = Loads.SignedHalfword(ctx.R6);
                ctx.R2 = Loads.Word(ctx.R13 + 88);
                ctx.R3 = Loads.SignedHalfword(ctx.R6+12);
                ctx.R2 = ctx.R2-ctx.R0;
                Memory.Write32(ctx.R13 + 36, ctx.R2);
                ctx.R1 = Loads.SignedHalfword(ctx.R6+4);
                ctx.R2 = Loads.Word(ctx.R13 + 96);
                ctx.R7 = ctx.R3-ctx.R0;
                ctx.R12 = Loads.SignedHalfword(ctx.R6+6);
                ctx.R11 = ctx.R2-ctx.R1;
                ctx.R2 = Loads.SignedHalfword(ctx.R6+16);
                ctx.R0 = ctx.R12-ctx.R0;
                Memory.Write32(ctx.R13 + 28, ctx.R0);
                ctx.R8 = ctx.R2-ctx.R1;
                ctx.R3 = Loads.SignedHalfword(ctx.R6+10);
                ctx.R0 = (uint)((int)ctx.R0>>31);
                Memory.Write32(ctx.R13 + 32, ctx.R0);
                ctx.R1 = ctx.R3-ctx.R1;
                Memory.Write32(ctx.R13 + 20, ctx.R1);
                ctx.R1 = (uint)((int)ctx.R1>>31);
                ctx.R0 = Loads.Word(ctx.R13 + 28);
                Memory.Write32(ctx.R13 + 24, ctx.R1);
                ctx.R2 = (uint)((int)ctx.R7>>31);
                // Rounded product used throughout: 2048 is added to the low word of the 64-bit
                // product with carry into the high word, then (low>>12)|(high<<20) gives the
                // product divided by 4096 with halves rounded up. Example: 6144*4096 = 25165824,
                // plus 2048, shifted by 12 gives 6144.
                ulong prod19 = (ulong)(int)ctx.R8 * (ulong)(int)ctx.R0;
                ctx.R12 = (uint)prod19;
                ctx.R0 = (uint)(prod19>>32); uint sum19 = ctx.R12 + 2048;
                ctx.C = sum19 < ctx.R12;
                ctx.R12 = sum19;
                ctx.R1 = Loads.Word(ctx.R13 + 20);
                Memory.Write32(ctx.R13 + 64, ctx.R2);
                ulong prod20 = (ulong)(int)ctx.R7 * (ulong)(int)ctx.R1;
                ctx.R2 = (uint)prod20;
                ctx.R1 = (uint)(prod20>>32); ctx.R0 = ctx.R0+(ctx.C ? 1U : 0U);
                ctx.R12 = ctx.R12>>12;
                uint sum20 = ctx.R2 + 2048;
                ctx.C = sum20 < ctx.R2;
                ctx.R2 = sum20;
                ctx.R12 = ctx.R12|Shifter.LSL(ctx.R0, 20);
                ctx.R0 = ctx.R1+(ctx.C ? 1U : 0U);
                ctx.R1 = ctx.R2>>12;
                ctx.R1 = ctx.R1|Shifter.LSL(ctx.R0, 20);
                ctx.R3 = (uint)((int)ctx.R8>>31);
                // R1 = round(R8*sp28) - round(R7*sp20), the cross term of the two difference
                // pairs. When it is zero the element is skipped, so FUN_01FF8F20 never gets a zero
                // second argument from this path.
                uint res21 = ctx.R12 - ctx.R1;
                ctx.Z = res21 == 0;
                ctx.R1 = res21;
                if (ctx.Z) {
                Scheduler.Cycles += 2; goto L38; }
                Scheduler.Cycles += 21;
                // Unsigned 32x32 multiplies plus two multiply-accumulates with the sign words give
                // full signed 64-bit products. The value round(R8*sp36) - round(R7*R11) goes to
                // FUN_01FF8F20 with the cross term as the second argument, and the result q is
                // kept at sp+12.
                ctx.R0 = Loads.Word(ctx.R13 + 36);
                ctx.R14 = (uint)((int)ctx.R11>>31);
                ctx.R12 = (uint)((int)ctx.R0>>31);
                ulong prod22 = (ulong)ctx.R8 * (ulong)ctx.R0;
                ctx.R2 = (uint)prod22;
                ctx.R0 = (uint)(prod22>>32); uint mla22 = ctx.R8*ctx.R12+ctx.R0;ctx.R0 = mla22;
                ctx.R12 = Loads.Word(ctx.R13 + 36);
                uint sum22 = ctx.R2 + 2048;
                ctx.C = sum22 < ctx.R2;
                ctx.R2 = sum22;
                uint mla23 = ctx.R3*ctx.R12+ctx.R0;ctx.R0 = mla23;
                ctx.R0 = ctx.R0+(ctx.C ? 1U : 0U);
                ctx.R3 = ctx.R2>>12;
                ctx.R3 = ctx.R3|Shifter.LSL(ctx.R0, 20);
                ulong prod24 = (ulong)ctx.R7 * (ulong)ctx.R11;
                ctx.R2 = (uint)prod24;
                ctx.R0 = (uint)(prod24>>32); uint sum24 = ctx.R2 + 2048;
                ctx.N = (int)sum24 < 0;
                ctx.Z = sum24 == 0;
                ctx.C = sum24 < ctx.R2;
                ctx.V = (int)((ctx.R2 ^ sum24) & (2048 ^ sum24)) < 0;
                ctx.R2 = sum24;
                uint mla25 = ctx.R7*ctx.R14+ctx.R0;ctx.R0 = mla25;
                ctx.R12 = Loads.Word(ctx.R13 + 64);
                ctx.R2 = ctx.R2>>12;
                uint mla26 = ctx.R12*ctx.R11+ctx.R0;ctx.R0 = mla26;
                ctx.R0 = ctx.R0+(ctx.C ? 1U : 0U);
                ctx.R2 = ctx.R2|Shifter.LSL(ctx.R0, 20);
                ctx.R0 = ctx.R3 - ctx.R2;
                Scheduler.Cycles += 2;
                ctx.R14 = 33535584; Recomp.PushActiveCall(33535584); Funcs.FUN_01FF8F20(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33535584u)) return;
            L33:
                Scheduler.Cycles += 4;
                // A q below -8 (sp+72) skips the element.
                ctx.R1 = Loads.Word(ctx.R13 + 72);
                Memory.Write32(ctx.R13 + 12, ctx.R0);
                uint _cmp42 = ctx.R0;
                uint _cmp43 = ctx.R1;
                uint _cmp44 = _cmp42 - _cmp43;
                ctx.N = (int)_cmp44 < 0;
                ctx.V = (int)((_cmp42 ^ _cmp43) & (_cmp42 ^ _cmp44)) < 0;
                if (ctx.N != ctx.V) {
                Scheduler.Cycles += 2; goto L38; }
                Scheduler.Cycles += 8;
                // The second quotient uses whichever of R8 and R7 has the larger magnitude. If
                // |R7| > |R8| it is (sp+36 - round(q*sp28)) with R7 as the second argument,
                // otherwise (R11 - round(q*sp20)) with R8. R7 = -300 and R8 = 200 take the R7
                // branch.
                ctx.R0 = ctx.R8;
                uint _cmp45 = ctx.R8;
                uint _cmp46 = 0;
                uint _cmp47 = _cmp45 - _cmp46;
                ctx.N = (int)_cmp47 < 0;
                ctx.V = (int)((_cmp45 ^ _cmp46) & (_cmp45 ^ _cmp47)) < 0;
                if (ctx.N != ctx.V) {
                ctx.R0 = 0 - ctx.R8; }
                ctx.R1 = ctx.R7;
                uint _cmp48 = ctx.R7;
                uint _cmp49 = 0;
                uint _cmp50 = _cmp48 - _cmp49;
                ctx.N = (int)_cmp50 < 0;
                ctx.V = (int)((_cmp48 ^ _cmp49) & (_cmp48 ^ _cmp50)) < 0;
                if (ctx.N != ctx.V) {
                ctx.R1 = 0 - ctx.R7; }
                uint _cmp51 = ctx.R1;
                uint _cmp52 = ctx.R0;
                uint _cmp53 = _cmp51 - _cmp52;
                ctx.N = (int)_cmp53 < 0;
                ctx.Z = _cmp53 == 0;
                ctx.V = (int)((_cmp51 ^ _cmp52) & (_cmp51 ^ _cmp53)) < 0;
                if (ctx.Z || ctx.N != ctx.V) {
                Scheduler.Cycles += 2; goto L34; }
                Scheduler.Cycles += 19;
                ctx.R0 = Loads.Word(ctx.R13 + 12);
                ctx.R2 = Loads.Word(ctx.R13 + 12);
                ctx.R0 = (uint)((int)ctx.R0>>31);
                Memory.Write32(ctx.R13 + 16, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13 + 28);
                ctx.R1 = ctx.R7;
                ulong prod27 = (ulong)ctx.R2 * (ulong)ctx.R0;
                ctx.R7 = (uint)prod27;
                ctx.R3 = (uint)(prod27>>32);
                ctx.R0 = Loads.Word(ctx.R13 + 32);
                uint mla27 = ctx.R2*ctx.R0+ctx.R3;ctx.R3 = mla27;
                ctx.R2 = Loads.Word(ctx.R13 + 16);
                ctx.R0 = Loads.Word(ctx.R13 + 28);
                uint mla28 = ctx.R2*ctx.R0+ctx.R3;ctx.R3 = mla28;
                uint sum28 = ctx.R7 + 2048;
                ctx.N = (int)sum28 < 0;
                ctx.Z = sum28 == 0;
                ctx.C = sum28 < ctx.R7;
                ctx.V = (int)((ctx.R7 ^ sum28) & (2048 ^ sum28)) < 0;
                ctx.R2 = sum28;
                ctx.R0 = ctx.R3+(ctx.C ? 1U : 0U);
                ctx.R2 = ctx.R2>>12;
                ctx.R2 = ctx.R2|Shifter.LSL(ctx.R0, 20);
                ctx.R0 = Loads.Word(ctx.R13 + 36);
                ctx.R0 = ctx.R0-ctx.R2;
                Scheduler.Cycles += 2; goto L35;
            L34:
                Scheduler.Cycles += 18;
                // Same rounded signed product, here with sp+20 and its sign word at sp+24,
                // subtracted from R11, with R8 as the second argument.
                ctx.R0 = Loads.Word(ctx.R13 + 12);
                ctx.R3 = Loads.Word(ctx.R13 + 12);
                ctx.R0 = (uint)((int)ctx.R0>>31);
                Memory.Write32(ctx.R13 + 16, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13 + 20);
                ctx.R7 = ctx.R3;
                ulong prod29 = (ulong)ctx.R3 * (ulong)ctx.R0;
                ctx.R2 = (uint)prod29;
                ctx.R0 = (uint)(prod29>>32);
                ctx.R3 = Loads.Word(ctx.R13 + 24);
                uint sum29 = ctx.R2 + 2048;
                ctx.N = (int)sum29 < 0;
                ctx.Z = sum29 == 0;
                ctx.C = sum29 < ctx.R2;
                ctx.V = (int)((ctx.R2 ^ sum29) & (2048 ^ sum29)) < 0;
                ctx.R2 = sum29;
                uint mla29 = ctx.R7*ctx.R3+ctx.R0;ctx.R0 = mla29;
                ctx.R7 = Loads.Word(ctx.R13 + 16);
                ctx.R3 = Loads.Word(ctx.R13 + 20);
                ctx.R2 = ctx.R2>>12;
                uint mla30 = ctx.R7*ctx.R3+ctx.R0;ctx.R0 = mla30;
                ctx.R0 = ctx.R0+(ctx.C ? 1U : 0U);
                ctx.R2 = ctx.R2|Shifter.LSL(ctx.R0, 20);
                ctx.R1 = ctx.R8;
                ctx.R0 = ctx.R11-ctx.R2;
            L35:
                Scheduler.Cycles += 1;
                Scheduler.Cycles += 2;
                // Shared call for both branches; its R0 is the second quotient r.
                ctx.R14 = 33535784; Recomp.PushActiveCall(33535784); Funcs.FUN_01FF8F20(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33535784u)) return;
            L36:
                Scheduler.Cycles += 3;
                // The element counts only if r >= -8 and q + r < 4104. For example q = 2000 with r
                // = 2100 sums to 4100 and passes, while r = 2104 sums to 4104 and fails.
                ctx.R1 = Loads.Word(ctx.R13 + 76);
                uint _cmp54 = ctx.R0;
                uint _cmp55 = ctx.R1;
                uint _cmp56 = _cmp54 - _cmp55;
                ctx.N = (int)_cmp56 < 0;
                ctx.V = (int)((_cmp54 ^ _cmp55) & (_cmp54 ^ _cmp56)) < 0;
                if (ctx.N != ctx.V) {
                Scheduler.Cycles += 2; goto L38; }
                Scheduler.Cycles += 6;
                ctx.R1 = Loads.Word(ctx.R13 + 12);
                ctx.R2 = ctx.R1+ctx.R0;
                ctx.R1 = 4104;
                uint _cmp57 = ctx.R2;
                uint _cmp58 = ctx.R1;
                uint _cmp59 = _cmp57 - _cmp58;
                ctx.N = (int)_cmp59 < 0;
                ctx.V = (int)((_cmp57 ^ _cmp58) & (_cmp57 ^ _cmp59)) < 0;
                if (ctx.N == ctx.V) {
                Scheduler.Cycles += 2; goto L38; }
                Scheduler.Cycles += 6;
                // Middle halfwords h2, h8 and h14: if all three are equal, h2 is used unchanged;
                // otherwise the value is h2 + round(q*(h8-h2)) + round(r*(h14-h2)). With h2 = 100,
                // h8 = 200, h14 = 100, q = 2048 and r = 0 this gives 100 + 204800/4096 = 150.
                ctx.R1 = Loads.SignedHalfword(ctx.R6+2);
                ctx.R3 = Loads.SignedHalfword(ctx.R6+8);
                uint res31 = ctx.R1 - ctx.R3;
                ctx.Z = res31 == 0;
                if (ctx.Z) {
                ctx.R2 = Loads.SignedHalfword(ctx.R6+14); }
                if (ctx.Z) {
                uint res32 = ctx.R1 - ctx.R2;
                ctx.Z = res32 == 0; }
                if (ctx.Z) {
                Scheduler.Cycles += 2; goto L37; }
                Scheduler.Cycles += 20;
                ctx.R7 = ctx.R3-ctx.R1;
                ctx.R12 = Loads.Word(ctx.R13 + 12);
                ctx.R3 = (uint)((int)ctx.R7>>31);
                ulong prod33 = (ulong)ctx.R12 * (ulong)ctx.R7;
                ctx.R11 = (uint)prod33;
                ctx.R8 = (uint)(prod33>>32);
                uint mla33 = ctx.R12*ctx.R3+ctx.R8;ctx.R8 = mla33;
                ctx.R3 = Loads.Word(ctx.R13 + 16);
                ctx.R2 = Loads.SignedHalfword(ctx.R6+14);
                uint mla34 = ctx.R3*ctx.R7+ctx.R8;ctx.R8 = mla34;
                uint sum34 = ctx.R11 + 2048;
                ctx.C = sum34 < ctx.R11;
                ctx.R3 = sum34;
                ctx.R7 = ctx.R8+(ctx.C ? 1U : 0U);
                ctx.R3 = ctx.R3>>12;
                ctx.R2 = ctx.R2-ctx.R1;
                ctx.R3 = ctx.R3|Shifter.LSL(ctx.R7, 20);
                ulong prod35 = (ulong)(int)ctx.R0 * (ulong)(int)ctx.R2;
                ctx.R7 = (uint)prod35;
                ctx.R2 = (uint)(prod35>>32);
                uint sum35 = ctx.R7 + 2048;
                ctx.C = sum35 < ctx.R7;
                ctx.R7 = sum35;
                ctx.R0 = ctx.R2+(ctx.C ? 1U : 0U);
                ctx.R2 = ctx.R7>>12;
                ctx.R2 = ctx.R2|Shifter.LSL(ctx.R0, 20);
                ctx.R0 = ctx.R3+ctx.R2;
                ctx.R1 = ctx.R1+ctx.R0;
            L37:
                Scheduler.Cycles += 14;
                // The value is scaled by the block's word 8 (rounded product) and offset by its
                // word 16. A hit needs |result - record word 8| <= the value at sp+228; 500
                // against 480 with a limit of 30 hits, with a limit of 10 it does not.
                ctx.R3 = Loads.Word(ctx.R4+8);
                ctx.R0 = Loads.Word(ctx.R4+16);
                ulong prod36 = (ulong)(int)ctx.R1 * (ulong)(int)ctx.R3;
                ctx.R7 = (uint)prod36;
                ctx.R3 = (uint)(prod36>>32); uint sum36 = ctx.R7 + 2048;
                ctx.C = sum36 < ctx.R7;
                ctx.R7 = sum36;
                ctx.R1 = ctx.R3+(ctx.C ? 1U : 0U);
                ctx.R3 = ctx.R7>>12;
                ctx.R3 = ctx.R3|Shifter.LSL(ctx.R1, 20);
                ctx.R2 = Loads.Word(ctx.R10+8);
                ctx.R0 = ctx.R0+ctx.R3;
                uint res37 = ctx.R0 - ctx.R2;
                ctx.N = (int)res37 < 0;
                ctx.R2 = res37;
                ctx.R1 = Loads.Word(ctx.R13 + 228);
                if (ctx.N) {
                ctx.R2 = 0-ctx.R2; }
                uint res38 = ctx.R2-ctx.R1;
                ctx.N = (int)res38 < 0;
                ctx.Z = res38 == 0;
                ctx.V = (int)((ctx.R2 ^ ctx.R1) & (ctx.R2 ^ res38)) < 0;
                if (!ctx.Z && ctx.N == ctx.V) {
                Scheduler.Cycles += 2; goto L38; }
                else {
                Scheduler.Cycles += 19;
                // The first hit for a record clears halfword 0 and the flag at sp+52, replacing
                // the 34816 written at L10; every hit then ORs the item's halfword 0 into the
                // record's halfword 0.
                ctx.R1 = Loads.Word(ctx.R13 + 52);
                ctx.Z = ctx.R1 == 0;
                if (!ctx.Z) {
                ctx.R1 = 0; }
                if (!ctx.Z) {
                Memory.Write16(ctx.R10, (ushort)ctx.R1);
                Memory.Write32(ctx.R13 + 52, ctx.R1); }
                ctx.R2 = Loads.Halfword(ctx.R10);
                ctx.R1 = Loads.Halfword(ctx.R5);
                ctx.R1 = ctx.R2|ctx.R1;
                Memory.Write16(ctx.R10, (ushort)ctx.R1);
                // The item's bytes 2 and 3 are copied into the record, and sp+48 raised, only when
                // the item's halfword 0 is greater (unsigned) than sp+48, so equal values keep the
                // earlier bytes. Record word 8 always takes the new value, and later elements
                // compare against it.
                ctx.R2 = Loads.Halfword(ctx.R5);
                ctx.R1 = Loads.Word(ctx.R13 + 48);
                uint res39 = ctx.R2 - ctx.R1;
                ctx.Z = res39 == 0;
                ctx.C = ctx.R2 >= ctx.R1;
                if (ctx.C && !ctx.Z) {
                ctx.R1 = Memory.Read8(ctx.R5+2); }
                if (ctx.C && !ctx.Z) {
                Memory.Write8(ctx.R10+2, (byte)ctx.R1); }
                if (ctx.C && !ctx.Z) {
                ctx.R1 = Memory.Read8(ctx.R5+3); }
                if (ctx.C && !ctx.Z) {
                Memory.Write8(ctx.R10+3, (byte)ctx.R1); }
                if (ctx.C && !ctx.Z) {
                ctx.R1 = Loads.Halfword(ctx.R5); }
                if (ctx.C && !ctx.Z) {
                Memory.Write32(ctx.R13 + 48, ctx.R1); }
                Memory.Write32(ctx.R10+8, ctx.R0); }
            L38:
                Scheduler.Cycles += 1;
                // Advance one 18-byte element; the loop runs while the pointer is below the end at
                // sp+40 (unsigned).
                ctx.R6 = ctx.R6+18;
            L39:
                Scheduler.Cycles += 3;
                ctx.R0 = Loads.Word(ctx.R13 + 40);
                uint _cmp60 = ctx.R6;
                uint _cmp61 = ctx.R0;
                uint _cmp62 = _cmp60 - _cmp61;
                ctx.N = (int)_cmp62 < 0;
                ctx.Z = _cmp62 == 0;
                ctx.C = _cmp60 >= _cmp61;
                ctx.V = (int)((_cmp60 ^ _cmp61) & (_cmp60 ^ _cmp62)) < 0;
                if (!ctx.C) {
                Scheduler.Cycles += 2; goto L30; }
            L40:
                Scheduler.Cycles += 3;
                // Next item; the loop runs while the index is below the block's halfword at offset
                // 4 (signed compare).
                ctx.R0 = Loads.Word(ctx.R13 + 44);
                ctx.R0 = ctx.R0+1;
                Memory.Write32(ctx.R13 + 44, ctx.R0);
            L41:
                Scheduler.Cycles += 4;
                ctx.R1 = Loads.Halfword(ctx.R4+4);
                ctx.R0 = Loads.Word(ctx.R13 + 44);
                uint _cmp63 = ctx.R0;
                uint _cmp64 = ctx.R1;
                uint _cmp65 = _cmp63 - _cmp64;
                ctx.N = (int)_cmp65 < 0;
                ctx.C = _cmp63 >= _cmp64;
                ctx.V = (int)((_cmp63 ^ _cmp64) & (_cmp63 ^ _cmp65)) < 0;
                if (ctx.N != ctx.V) {
                Scheduler.Cycles += 2; goto L28; }
            L42:
                Scheduler.Cycles += 2;
                // Next record. L43 stores the index at sp+56 and loops while it is below the count
                // at sp+8; on exit R0 holds that count as loaded for the last test.
                ctx.R0 = Loads.Word(ctx.R13 + 56);
                ctx.R0 = ctx.R0+1;
            L43:
                Scheduler.Cycles += 5;
                Memory.Write32(ctx.R13 + 56, ctx.R0);
                ctx.R1 = Loads.Word(ctx.R13 + 56);
                ctx.R0 = Loads.Word(ctx.R13 + 8);
                uint _cmp66 = ctx.R1;
                uint _cmp67 = ctx.R0;
                uint _cmp68 = _cmp66 - _cmp67;
                ctx.N = (int)_cmp68 < 0;
                ctx.Z = _cmp68 == 0;
                ctx.C = _cmp66 >= _cmp67;
                ctx.V = (int)((_cmp66 ^ _cmp67) & (_cmp66 ^ _cmp68)) < 0;
                if (ctx.N != ctx.V) {
                Scheduler.Cycles += 2; goto L10; }
            else {
                Scheduler.Cycles += 5;
                // The epilogue undoes the prologue in reverse: it frees the 180 local bytes,
                // reloads R4-R11 and R14 with the sequential-access refund, then drops the 36
                // saved-register bytes and the 16-byte argument area, so R13 returns to its value
                // on entry.
                ctx.R13 = ctx.R13 + 180;
                uint restoreBase = ctx.R13;
                ctx.R4 = Memory.Read32(restoreBase + 0);
                ctx.R5 = Memory.Read32(restoreBase + 4);
                ctx.R6 = Memory.Read32(restoreBase + 8);
                ctx.R7 = Memory.Read32(restoreBase + 12);
                ctx.R8 = Memory.Read32(restoreBase + 16);
                ctx.R9 = Memory.Read32(restoreBase + 20);
                ctx.R10 = Memory.Read32(restoreBase + 24);
                ctx.R11 = Memory.Read32(restoreBase + 28);
                ctx.R14 = Memory.Read32(restoreBase + 32);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(restoreBase, 9, false);
                ctx.R13 = ctx.R13+36;
                ctx.R13 = ctx.R13 + 16;
                uint pc = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(pc, (pc & 1) != 0);
                // When the popped R14 matches the entry return address, the CPSR T bit (0x20) is
                // set from bit 0 of R14 before returning, selecting ARM or Thumb state for the
                // caller.
                if ((pc & ~1u) == returnAddress) {
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1U) << 5), 0xFF);
                    return;
                }
                // Any other popped address is a jump. A labeled address inside this routine
                // continues there, an unlabeled one inside its address range throws JumpError, and
                // anything else goes to IndirectJump and then TailJump toward the entry return
                // address, with the T bit set the same way.
                uint jumpTarget = pc & ~1u;
                switch (jumpTarget) {
                    case 33534328u: goto L0;
                    case 33534408u: goto L5;
                    case 33534468u: goto L6;
                    case 33534564u: goto L7;
                    case 33534568u: goto L8;
                    case 33534576u: goto L9;
                    case 33534584u: goto L10;
                    case 33534668u: goto L11;
                    case 33534768u: goto L13;
                    case 33534776u: goto L14;
                    case 33534804u: goto L16;
                    case 33534852u: goto L18;
                    case 33534932u: goto L19;
                    case 33534936u: goto L20;
                    case 33534944u: goto L21;
                    case 33535200u: goto L28;
                    case 33535268u: goto L29;
                    case 33535292u: goto L30;
                    case 33535708u: goto L34;
                    case 33535780u: goto L35;
                    case 33535920u: goto L37;
                    case 33536052u: goto L38;
                    case 33536056u: goto L39;
                    case 33536068u: goto L40;
                    case 33536080u: goto L41;
                    case 33536096u: goto L42;
                    case 33536104u: goto L43;
                }
                if (jumpTarget >= 33534254u && jumpTarget <= 33536147u) {
                    throw Recomp.JumpError("FUN_01FFB12C", 33536136u, pc);
                }
                uint returnTarget = ctx.R14;
                Recomp.IndirectJump(ctx, pc);
                Recomp.TailJump(ctx, returnTarget, returnAddress);
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1U) << 5), 0xFF);
            } }
    }
}
