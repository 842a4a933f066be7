/*
 * Two routines that work on the emulated ARM9 registers and memory. FUN_0203DF18 builds fields of
 * a record whose address arrives on the caller's stack. It passes that record to FUN_0200E480 and
 * FUN_0203C1A0, then scans a table of 36-byte entries for the first one whose word at offset 4 is
 * greater than its R3 argument. With the chosen entry's bytes and two calls to FUN_0203DFEC, it
 * fills record bytes 38 to 43. FUN_0203DFEC updates a 64-bit value stored at 34739496 and derives
 * its return value from it. Both use the same call-site protocol: R14 is set to the site plus one,
 * the site is pushed as the active call, and an unwind either resumes at that site or returns at
 * once.
 */
namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// The record address is a fifth argument found on the stack, at SP+32 once the 32-byte
            /// push is done. The R0 argument's low halfword and the R3 argument go into the record
            /// at offsets 36 and 32. The pop restores R1 to R7 but not R0, so the caller sees R0 as
            /// 0.
            /// </summary>
            public static void FUN_0203DF18(LibRecomp.RecompContext ctx) {
            LibRecomp.ARM9.Recomp.NoteEntry(33808152);
            // Cached LR bits for fast in-function return dispatch.
            uint _lr = ctx.R14 & 0xFFFFFFFEu;
            // A resume label targets only this function, so this whole preamble
            // (cycle accounting, completion dispatch, stack push, the prologue
            // argument reload, and the entry events check) is skipped.
            if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                // The listed addresses are the call sites used with PushActiveCall, plus the loop
                // targets L3 to L6. A match continues right after the matching site or at the loop
                // label, not from the method's start.
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33808176)) {
                goto L0;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33808184)) {
                goto L1;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33808194)) {
                goto L2;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33808210)) {
                goto L3;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33808226)) {
                goto L4;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33808228)) {
                goto L5;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33808232)) {
                goto L6;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33808252)) {
                goto L7;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33808304)) {
                goto L8;
                }
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33808128, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33808160, 8, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33808152);
            // Pending events run only at block starts, after the block's fetch cycles are added.
            // L3 repeats this check, so a long table scan still lets due events run between
            // iterations.
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33808152);
            }
            // Eight words are stored with R1 at the lowest address and R14 at SP+28. The word the
            // caller left at its SP is therefore at SP+32 afterwards.
            ctx.R13 = ctx.R13 - 32;
            NTRModern.ARM9.Memory.Write32((uint)(ctx.R13),ctx.R1);
            NTRModern.ARM9.Memory.Write32((uint)(ctx.R13 + 4),ctx.R2);
            NTRModern.ARM9.Memory.Write32((uint)(ctx.R13 + 8),ctx.R3);
            NTRModern.ARM9.Memory.Write32((uint)(ctx.R13 + 12),ctx.R4);
            NTRModern.ARM9.Memory.Write32((uint)(ctx.R13 + 16),ctx.R5);
            NTRModern.ARM9.Memory.Write32((uint)(ctx.R13 + 20),ctx.R6);
            NTRModern.ARM9.Memory.Write32((uint)(ctx.R13 + 24),ctx.R7);
            NTRModern.ARM9.Memory.Write32((uint)(ctx.R13 + 28),ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving((uint)ctx.R13, 8, true);
            // R5 holds the record address for the rest of the method. R7 keeps the R0 argument
            // until offset 36 is written.
            ctx.R5 = LibRecomp.ARM9.Loads.Word((ctx.R13 + 32));
            ctx.R7 = ctx.R0;
            // The R1 and R2 arguments are placed in the two lowest slots, so L0 and L1 reload them
            // from SP and SP+4 after a call rather than relying on registers the callee may have
            // reused.
            NTRModern.ARM9.Memory.Write32((uint)(ctx.R13),ctx.R1);
            NTRModern.ARM9.Memory.Write32((uint)(ctx.R13 + 4),ctx.R2);
            // FUN_0200E480 gets the record, 64 and 0. R4 keeps the R3 argument for the scan and
            // for the store at offset 32. R6 starts at 0 and stays 0 when no entry matches.
            ctx.R0 = ctx.R5;
            ctx.R1 = 64;
            ctx.R2 = 0;
            uint _val_sext38 = ctx.R3;
            uint _sum_sext38 = _val_sext38 + 0;
            ctx.C = _sum_sext38 < _val_sext38;
            ctx.V = (((_val_sext38 ^ _sum_sext38) & (0u ^ _sum_sext38)) >> 31) != 0u;
            ctx.R4 = _sum_sext38;
            uint _adc_val39 = unchecked((((uint)0)));
            ctx.N = ((_adc_val39 >> 31) & 1u) != 0u;
            ctx.Z = _adc_val39 == 0;
            ctx.R6 = _adc_val39;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33612928, true);
            // The return address is the call site plus one, for example 33808176 + 1 = 33808177.
            // Bit 0 is what the epilogue later copies into the CPSR Thumb bit.
            ctx.R14 = 33808177;
            LibRecomp.ARM9.Recomp.PushActiveCall(33808176);
            Funcs.FUN_0200E480(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // If unwinding is in progress and TryResumeAt rejects this site, the method returns at
            // once, leaving its frame in emulated memory untouched.
            if (LibRecomp.ARM9.Recomp.IsUnwinding  && !LibRecomp.ARM9.Recomp.TryResumeAt(33808176)) { return; }
            L0: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33808160, 4, true);
            // The saved R1 argument is reloaded. R0 = R5 + 0, which also sets flags, so
            // FUN_0203C1A0 receives the record base and the original R1.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13);
            uint _sum_sext41 = ctx.R5 + 0;
            ctx.N = ((_sum_sext41 >> 31) & 1u) != 0u;
            ctx.Z = _sum_sext41 == 0;
            ctx.C = _sum_sext41 < ctx.R5;
            ctx.V = (((ctx.R5 ^ _sum_sext41) & (0u ^ _sum_sext41)) >> 31) != 0u;
            ctx.R0 = _sum_sext41;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33800608, true);
            ctx.R14 = 33808185;
            LibRecomp.ARM9.Recomp.PushActiveCall(33808184);
            Funcs.FUN_0203C1A0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding  && !LibRecomp.ARM9.Recomp.TryResumeAt(33808184)) { return; }
            L1: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33808160, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33808192, 1, true);
            // The second FUN_0203C1A0 call gets the record plus 12 and the original R2, read back
            // from SP+4.
            ctx.R0 = ctx.R5;
            ctx.R1 = LibRecomp.ARM9.Loads.Word((ctx.R13 + 4));
            uint _add42 = ctx.R0;
            uint _sum42 = _add42 + 12;
            ctx.N = ((_sum42 >> 31) & 1u) != 0u;
            ctx.Z = _sum42 == 0;
            ctx.C = _sum42 < _add42;
            ctx.V = (((_add42 ^ _sum42) & (12u ^ _sum42)) >> 31) != 0u;
            ctx.R0 = _sum42;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33800608, true);
            ctx.R14 = 33808195;
            LibRecomp.ARM9.Recomp.PushActiveCall(33808194);
            Funcs.FUN_0203C1A0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding  && !LibRecomp.ARM9.Recomp.TryResumeAt(33808194)) { return; }
            L2: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33808192, 8, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33808332);
            // The bound for the scan is the word at 34495316, placed in R2. R1 is the index
            // starting at 0, R0 is the table base 34497232, and R7 is the 36-byte stride.
            ctx.R0 = 34495316;
            NTRModern.ARM9.Memory.Write32((uint)(ctx.R5 + 32),ctx.R4);
            NTRModern.ARM9.Memory.Write16((uint)(ctx.R5 + 36),(ushort)ctx.R7);
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            ctx.R1 = 0;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33808336);
            ctx.R0 = 34497232;
            ctx.R7 = 36;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33808228, true);
            // Entering at the test means a bound of zero or below runs no iterations, so entry 0
            // is used.
            goto L5;
            L3: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33808192, 6, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33808210);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33808210);
            }
            // This reads the word at offset 4 of entry R1, at 34497232 + R1*36 + 4. For R1 = 2
            // that is 34497232 + 72 + 4 = 34497308.
            ctx.R3 = ctx.R1;
            uint _prod44 = ctx.R7 * ctx.R3;
            ctx.R3 = _prod44;
            ctx.R3 = ctx.R0 + ctx.R3;
            ctx.R3 = LibRecomp.ARM9.Loads.Word((ctx.R3 + 4));
            uint _cmp45 = ctx.R4;
            uint _cmp104546 = ctx.R3;
            // The test is unsigned. While R4 is greater than or equal to the entry's word, the
            // scan moves on. The first entry whose word is strictly greater than R4 stops it, with
            // its index copied into R6.
            ctx.C = _cmp45 >= _cmp104546;
            if (ctx.C) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33808226, true);
            } else {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33808192, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33808224, 1, true);
                ctx.R6 = ctx.R1;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33808232, true);
                goto L6;
            }
            L4: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33808224, 1, true);
            ctx.R1 = ctx.R1 + 1;
            L5: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33808224, 2, true);
            uint _cmp47 = ctx.R1;
            uint _cmp104748 = ctx.R2;
            uint _sub49 = _cmp47 - _cmp104748;
            ctx.N = ((_sub49 >> 31) & 1u) != 0u;
            ctx.V = (((_cmp47 ^ _cmp104748) & (_cmp47 ^ _sub49)) >> 31) != 0u;
            // N differing from V after R1 - R2 means signed less-than. The loop runs while R1 < R2
            // as signed values, so a bound of 0x80000000 or more counts as negative.
            if (ctx.N != ctx.V) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33808210, true);
                goto L3;
            }
            L6: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33808224, 10, true);
            // R4 becomes the chosen entry's byte offset and is reused by every table read below.
            // Entry bytes 2 and 3 go into R6 and R0, and their difference is the argument: 10 and
            // 25 give 15. If byte 3 is smaller, the difference wraps to a large unsigned value.
            ctx.R0 = 36;
            ctx.R4 = ctx.R6;
            uint _prod51 = ctx.R0 * ctx.R4;
            ctx.R4 = _prod51;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33808340);
            ctx.R0 = 34497234;
            ctx.R6 = NTRModern.ARM9.Memory.Read8(ctx.R0 + ctx.R4);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33808344);
            ctx.R0 = 34497235;
            ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R0 + ctx.R4);
            uint _cmp52 = ctx.R0;
            uint _cmp104753 = ctx.R6;
            uint _sub54 = _cmp52 - _cmp104753;
            ctx.N = ((_sub54 >> 31) & 1u) != 0u;
            ctx.Z = _sub54 == 0;
            ctx.C = _cmp52 >= _cmp104753;
            ctx.V = (((_cmp52 ^ _cmp104753) & (_cmp52 ^ _sub54)) >> 31) != 0u;
            ctx.R0 = _sub54;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33808364, true);
            ctx.R14 = 33808253;
            LibRecomp.ARM9.Recomp.PushActiveCall(33808252);
            Funcs.FUN_0203DFEC(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding  && !LibRecomp.ARM9.Recomp.TryResumeAt(33808252)) { return; }
            L7: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33808224, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33808256, 16, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33808288, 8, true);
            // Byte 2 plus the returned value is stored at record offset 43, truncated to 8 bits.
            // For example, 10 plus 7 stores 17. Entry byte 1 is copied to offset 42.
            ctx.R1 = ctx.R6 + ctx.R0;
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 43;
            NTRModern.ARM9.Memory.Write8((uint)(ctx.R0),(byte)ctx.R1);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33808348);
            ctx.R0 = 34497233;
            ctx.R1 = NTRModern.ARM9.Memory.Read8(ctx.R0 + ctx.R4);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 42;
            NTRModern.ARM9.Memory.Write8((uint)(ctx.R0),(byte)ctx.R1);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 40;
            // Record byte 40 keeps its high nibble and takes the low nibble of entry byte 8. For
            // example, 0xA5 with 0x3C becomes 0xAC.
            ctx.R0 = ((ushort)(ushort)(NTRModern.ARM9.Memory.Read8(ctx.R0)));
            ctx.R1 = 15;
            ctx.R0 = ctx.R0 & ~ctx.R1;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33808352);
            ctx.R1 = 34497240;
            ctx.R2 = ((ushort)(ushort)(NTRModern.ARM9.Memory.Read8(ctx.R1 + ctx.R4)));
            ctx.R1 = 15;
            ctx.R1 = ctx.R1 & ctx.R2;
            ctx.R1 = ctx.R1 | ctx.R0;
            ctx.R0 = ctx.R5;
            uint _r0_35 = ctx.R0;
            uint _add56 = 40;
            uint _sum57 = _r0_35 + _add56;
            ctx.N = ((_sum57 >> 31) & 1u) != 0u;
            ctx.Z = _sum57 == 0;
            ctx.C = _sum57 < _r0_35;
            ctx.V = (((_r0_35 ^ _sum57) & (_add56 ^ _sum57)) >> 31) != 0u;
            ctx.R0 = _sum57;
            NTRModern.ARM9.Memory.Write8((uint)(ctx.R0),(byte)ctx.R1);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33808356);
            // The argument here is the word at 34495320, which sits 4 bytes after the scan bound
            // at 34495316.
            ctx.R0 = 34495320;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33808364, true);
            ctx.R14 = 33808305;
            LibRecomp.ARM9.Recomp.PushActiveCall(33808304);
            Funcs.FUN_0203DFEC(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding  && !LibRecomp.ARM9.Recomp.TryResumeAt(33808304)) { return; }
            L8: ;
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(33808288, 8, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33808320, 6, true);
            // The result is scaled by 4 to index a table at 34496844, and only the first byte of
            // the chosen element is read. A result of 3 reads 34496844 + 12, and that byte goes to
            // record offset 39.
            ctx.R1 = ctx.R0 << 2;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33808360);
            ctx.R0 = 34496844;
            ctx.R1 = ((ushort)(ushort)(NTRModern.ARM9.Memory.Read8(ctx.R0 + ctx.R1)));
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 39;
            NTRModern.ARM9.Memory.Write8((uint)(ctx.R0),(byte)ctx.R1);
            ctx.R0 = ctx.R5;
            // The constant 4 goes to offset 41 and 0 to offset 38. R0 is left at 0 for the caller.
            ctx.R1 = 4;
            ctx.R0 = ctx.R0 + 41;
            NTRModern.ARM9.Memory.Write8((uint)(ctx.R0),(byte)ctx.R1);
            ctx.R0 = 0;
            uint _r5_52 = ctx.R5;
            uint _add58 = 38;
            uint _sum59 = _r5_52 + _add58;
            ctx.N = ((_sum59 >> 31) & 1u) != 0u;
            ctx.Z = _sum59 == 0;
            ctx.C = _sum59 < _r5_52;
            ctx.V = (((_r5_52 ^ _sum59) & (_add58 ^ _sum59)) >> 31) != 0u;
            ctx.R5 = _sum59;
            NTRModern.ARM9.Memory.Write8((uint)(ctx.R5),(byte)ctx.R0);
            // The eight words are popped in push order, and the last one is the return target. SP
            // rises by 32, which also drops the two argument slots rewritten at SP and SP+4.
            uint _r13_54 = ctx.R13;
            uint _addr_ldm_step_r13_54 = _r13_54;
            ctx.R1 = NTRModern.ARM9.Memory.Read32((_addr_ldm_step_r13_54));
            ctx.R2 = NTRModern.ARM9.Memory.Read32((_addr_ldm_step_r13_54 + 4));
            ctx.R3 = NTRModern.ARM9.Memory.Read32((_addr_ldm_step_r13_54 + 8));
            ctx.R4 = NTRModern.ARM9.Memory.Read32((_addr_ldm_step_r13_54 + 12));
            ctx.R5 = NTRModern.ARM9.Memory.Read32((_addr_ldm_step_r13_54 + 16));
            ctx.R6 = NTRModern.ARM9.Memory.Read32((_addr_ldm_step_r13_54 + 20));
            ctx.R7 = NTRModern.ARM9.Memory.Read32((_addr_ldm_step_r13_54 + 24));
            uint _jmp64 = NTRModern.ARM9.Memory.Read32((_addr_ldm_step_r13_54 + 28));
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_addr_ldm_step_r13_54, 8, false);
            ctx.R13 = _r13_54 + 32;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_jmp64, (_jmp64 & 1u) != 0);
            // A target equal to the cached entry LR is a normal return. Targets matching this
            // method's loop labels continue there. Any other address from 33808154 up to 33808363
            // lies inside this method but has no label, so it throws. Because the subtraction is
            // unsigned, lower addresses wrap to large values and fail that range test. Everything
            // else goes to IndirectJump and then TailJump.
            if ((_jmp64 & 0xFFFFFFFEu) != _lr) {
            switch (_jmp64 & 0xFFFFFFFEu) {
            case 33808210: goto L3;
            case 33808226: goto L4;
            case 33808228: goto L5;
            case 33808232: goto L6;
            default: break;
            }
            if ((_jmp64 & 0xFFFFFFFEu) - (33808154u) < (210u)) {
            throw LibRecomp.ARM9.Recomp.JumpError("FUN_0203DF18", 33808330, _jmp64);
            }
            uint _target_lr_65 = ctx.R14;
            LibRecomp.ARM9.Recomp.IndirectJump(ctx, _jmp64);
            LibRecomp.ARM9.Recomp.TailJump(ctx, _target_lr_65, _lr);
            }
            // Clear the Thumb bit (bit 5) of CPSR, then set it from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((_jmp64 & 1u) << 5), 0xFF);
            }
            /// <summary>
            /// Updates the 64-bit value at 34739496, low word at offset 0 and high word at 4.
            /// FUN_020185C8 is called with the pair at offsets 8 and 12 in R1:R0 and the current
            /// value in R3:R2. The pair at offsets 16 and 20 is added to the returned R1:R0 and the
            /// sum is stored back. With R0 = 0 on entry, the new high word is returned. Otherwise
            /// the result is R1 from a second call that gets the high word and the argument, each
            /// zero-extended to 64 bits. R3, R4 and R5 are restored.
            /// </summary>
            public static void FUN_0203DFEC(LibRecomp.RecompContext ctx) {
            LibRecomp.ARM9.Recomp.NoteEntry(33808364);
            // Cached LR bits for fast in-function return dispatch.
            uint _lr = ctx.R14 & 0xFFFFFFFEu;
            // A resume label targets only this function, so this whole preamble
            // (cycle accounting, completion dispatch, stack push, the prologue
            // argument reload, and the entry events check) is skipped.
            if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                // The first two addresses are the call sites. The third is L2, where the result is
                // moved into R0 and the frame is popped.
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33808382)) {
                goto L0;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33808410)) {
                goto L1;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33808412)) {
                goto L2;
                }
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33808352, 9, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33808364);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33808364);
            }
            // The frame holds R3, R4, R5 and R14. R4 keeps the R0 argument across the first call,
            // and R5 keeps the base 34739496.
            ctx.R13 = ctx.R13 - 16;
            NTRModern.ARM9.Memory.Write32((uint)(ctx.R13),ctx.R3);
            NTRModern.ARM9.Memory.Write32((uint)(ctx.R13 + 4),ctx.R4);
            NTRModern.ARM9.Memory.Write32((uint)(ctx.R13 + 8),ctx.R5);
            NTRModern.ARM9.Memory.Write32((uint)(ctx.R13 + 12),ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving((uint)ctx.R13, 4, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33808416);
            ctx.R5 = 34739496;
            uint _val_sext66 = ctx.R0;
            uint _sum_sext66 = _val_sext66 + 0;
            ctx.N = ((_sum_sext66 >> 31) & 1u) != 0u;
            ctx.Z = _sum_sext66 == 0;
            ctx.C = _sum_sext66 < _val_sext66;
            ctx.V = (((_val_sext66 ^ _sum_sext66) & (0u ^ _sum_sext66)) >> 31) != 0u;
            ctx.R4 = _sum_sext66;
            // Each register pair is low word first: R1:R0 from offsets 8 and 12, R3:R2 from
            // offsets 0 and 4.
            ctx.R0 = LibRecomp.ARM9.Loads.Word((ctx.R5 + 8));
            ctx.R1 = LibRecomp.ARM9.Loads.Word((ctx.R5 + 12));
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R5);
            ctx.R3 = LibRecomp.ARM9.Loads.Word((ctx.R5 + 4));
            // The callee is timed as ARM code (false), while the return address still carries bit
            // 0 for returning to Thumb code here.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33654216, false);
            ctx.R14 = 33808383;
            LibRecomp.ARM9.Recomp.PushActiveCall(33808382);
            Funcs.FUN_020185C8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding  && !LibRecomp.ARM9.Recomp.TryResumeAt(33808382)) { return; }
            L0: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33808352, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33808384, 7, true);
            ctx.R2 = LibRecomp.ARM9.Loads.Word((ctx.R5 + 16));
            ctx.R3 = LibRecomp.ARM9.Loads.Word((ctx.R5 + 20));
            // This is a 64-bit add. The low words are added first and their carry feeds the
            // high-word add. For example, a low word of 0xFFFFFFFF plus 1 gives 0 and adds 1 more
            // to the high word.
            uint _orig_lo_dc69 = ctx.R2;
            uint _val_lo_dc69 = ctx.R0;
            uint _sum_lo_dc69 = _orig_lo_dc69 + _val_lo_dc69;
            ctx.C = _sum_lo_dc69 < _orig_lo_dc69;
            ctx.R0 = _sum_lo_dc69;
            ctx.R3 = ctx.R3 + ctx.R1 + (uint)(ctx.C ? 1 : 0);
            NTRModern.ARM9.Memory.Write32((uint)(ctx.R5),ctx.R0);
            NTRModern.ARM9.Memory.Write32((uint)(ctx.R5 + 4),ctx.R3);
            // A zero argument skips the second call. R3 still holds the new high word, which L2
            // returns.
            uint _cmp70 = ctx.R4;
            ctx.Z = _cmp70 == 0;
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33808412, true);
                goto L2;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33808384, 6, true);
            // The second call gets R1:R0 = the high word with a zero upper half, and R3:R2 = the
            // argument with a zero upper half.
            ctx.R0 = ctx.R3;
            ctx.R1 = 0;
            ctx.R3 = 0;
            uint _val_sext71 = ctx.R4;
            uint _sum_sext71 = _val_sext71 + 0;
            ctx.N = ((_sum_sext71 >> 31) & 1u) != 0u;
            ctx.Z = _sum_sext71 == 0;
            ctx.C = _sum_sext71 < _val_sext71;
            ctx.V = (((_val_sext71 ^ _sum_sext71) & (0u ^ _sum_sext71)) >> 31) != 0u;
            ctx.R2 = _sum_sext71;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33654216, false);
            ctx.R14 = 33808411;
            LibRecomp.ARM9.Recomp.PushActiveCall(33808410);
            Funcs.FUN_020185C8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding  && !LibRecomp.ARM9.Recomp.TryResumeAt(33808410)) { return; }
            L1: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33808384, 1, true);
            // R1 from the call is moved to R3, so both paths reach L2 with the result in R3.
            ctx.R3 = ctx.R1;
            L2: ;
            uint _jmp80;
            // The loop repeats only when the popped target equals L2's own address, which pops
            // again from the raised SP. Every other target reaches the break or throws.
            while (true) {
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(33808384, 2, true);
            uint _cmp_tst_rn73 = ctx.R3;
            uint _val_lo_be75 = 0;
            uint _sum_lo_be75 = _cmp_tst_rn73 + _val_lo_be75;
            ctx.N = ((_sum_lo_be75 >> 31) & 1u) != 0u;
            ctx.Z = _sum_lo_be75 == 0;
            ctx.C = _sum_lo_be75 < _cmp_tst_rn73;
            ctx.V = (((_cmp_tst_rn73 ^ _sum_lo_be75) & (_val_lo_be75 ^ _sum_lo_be75)) >> 31) != 0u;
            // R0 = R3 + 0 sets N and Z from the return value and leaves C and V clear.
            ctx.R0 = _sum_lo_be75;
            uint _r13_76 = ctx.R13;
            uint _addr_ldm_step_r13_76 = _r13_76;
            ctx.R3 = NTRModern.ARM9.Memory.Read32((_addr_ldm_step_r13_76));
            ctx.R4 = NTRModern.ARM9.Memory.Read32((_addr_ldm_step_r13_76 + 4));
            ctx.R5 = NTRModern.ARM9.Memory.Read32((_addr_ldm_step_r13_76 + 8));
            _jmp80 = NTRModern.ARM9.Memory.Read32((_addr_ldm_step_r13_76 + 12));
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_addr_ldm_step_r13_76, 4, false);
            ctx.R13 = _r13_76 + 16;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_jmp80, (_jmp80 & 1u) != 0);
            if ((_jmp80 & 0xFFFFFFFEu) != _lr) {
            if ((_jmp80 & 0xFFFFFFFEu) == 33808412u) {
            continue;
            }
            // Addresses 33808366 to 33808419 lie inside this method. Any unlabelled target in that
            // range throws.
            if ((_jmp80 & 0xFFFFFFFEu) - (33808366u) < (54u)) {
            throw LibRecomp.ARM9.Recomp.JumpError("FUN_0203DFEC", 33808414, _jmp80);
            }
            uint _target_lr_81 = ctx.R14;
            LibRecomp.ARM9.Recomp.IndirectJump(ctx, _jmp80);
            LibRecomp.ARM9.Recomp.TailJump(ctx, _target_lr_81, _lr);
            }
                break;
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((_jmp80 & 1u) << 5), 0xFF);
            }
        }
    }
}
