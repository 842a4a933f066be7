/*
 * Two routines run ARM9 Thumb code against a shared RecompContext. Registers and flags live in
 * ctx, memory goes through the Read/Write helpers, and every fetch, literal load and branch adds
 * to the global Cycles count, which is checked against NextEvent. FUN_020C6E0C takes an object in
 * R0, a second pointer in R1 and a value in R2, calls FUN_020C5040, and then fills object fields
 * from bytes of the second pointer and from byte tables. Along the way it calls FUN_020C42D0 and
 * FUN_020C6DA4, then FUN_020C499C and FUN_020C4A2C only if FUN_020C4980 returns nonzero, and it
 * returns the object in R0. FUN_020C6F08 calls FUN_020C4FE8 and returns its own R0 argument
 * unchanged. Each call is bracketed by PushActiveCall/PopActiveCall; while unwinding, a routine
 * either resumes at a labelled return point through TryResumeAt or returns, and on entry a pending
 * resume jumps straight to the matching label.
 */
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;
using LibRecomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Expects R0 = object, R1 = a pointer whose bytes at +4 to +7 are read, and R2 = a value
        /// kept in R6 and passed on to several callees. R13 needs 80 bytes of room: 20 are pushed
        /// and 60 more are reserved.
        /// </summary>
        public static void FUN_020C6E0C(RecompContext ctx) {
            NoteEntry(34369036);
            // Return address with bit 0 cleared; the epilogue compares the popped LR against it to
            // tell a normal return from a jump elsewhere.
            var funcExitChk140 = ctx.R14 & 0xFFFFFFFE;
            // Each label below is a return point after a call; if a resume is pending for one of
            // these addresses, execution restarts there, skipping the prologue and every earlier
            // step.
            if (HasPendingResume) {
                if (TakePendingResume(34369050)) goto L0;
                if (TakePendingResume(34369066)) goto L1;
                if (TakePendingResume(34369086)) goto L2;
                if (TakePendingResume(34369088)) goto L3;
                if (TakePendingResume(34369128)) goto L4;
                if (TakePendingResume(34369166)) goto L5;
                if (TakePendingResume(34369174)) goto L6;
                if (TakePendingResume(34369180)) goto L7;
                if (TakePendingResume(34369194)) goto L8;
                if (TakePendingResume(34369198)) goto L9;
                if (TakePendingResume(34369212)) goto L10;
                if (TakePendingResume(34369216)) goto L11;
                if (TakePendingResume(34369222)) goto L12;
                if (TakePendingResume(34369244)) goto L13;
                if (TakePendingResume(34369252)) goto L14;
            }
            Cycles += FetchCycles(34369024, 7, true);
            NoteBlock(ctx, 34369036);
            // Pending scheduler events are serviced once, at entry, when the cycle count has
            // reached NextEvent.
            if (Cycles >= NextEvent) HandleEvents(ctx, 34369036);
            uint tmp216 = ctx.R13;
            // Pushes R3–R6 and LR as five words at R13-20, lowest register at the lowest address,
            // the same order the epilogue pops them in.
            uint tmp215 = tmp216 - 20;
            Write32(tmp215, ctx.R3);
            Write32(tmp215 + 4, ctx.R4);
            Write32(tmp215 + 8, ctx.R5);
            Write32(tmp215 + 12, ctx.R6);
            Write32(tmp215 + 16, ctx.R14);
            Cycles -= SequentialSaving(tmp215, 5, true);
            ctx.R13 = tmp216 - 20;
            // Reserves 60 more bytes, so [sp], [sp+4] and [sp+8] carry stack arguments and sp+12
            // onward is a local buffer.
            ctx.R13 = ctx.R13 - 60;
            ctx.R5 = ctx.R0;
            ctx.R4 = ctx.R1;
            var tmp217 = ctx.R2;
            // Adding zero copies R2 into R6 and sets N and Z from it; C and V come out false for
            // any value, since x + 0 is never below x and x ^ x is 0.
            var tmp218 = 0x0u;
            var tmp219 = tmp217 + tmp218;
            ctx.N = (int)tmp219 < 0;
            ctx.Z = tmp219 == 0;
            ctx.C = tmp219 < tmp217;
            ctx.V = (int)((tmp217 ^ tmp219) & (tmp218 ^ tmp219)) < 0;
            ctx.R6 = tmp219;
            Cycles += JumpCycles(34361408, true);
            // Return address is the call site plus one; the set low bit marks Thumb state, as used
            // by the CPSR write on exit.
            ctx.R14 = 34369051;
            PushActiveCall(34369050);
            Funcs.FUN_020C5040(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34369050)) return;
            L0:
            Cycles += FetchCycles(34369024, 3, true) + FetchCycles(34369056, 5, true);
            Cycles += ReadWordCycles(34369260);
            ctx.R0 = 34657512;
            Write32(ctx.R5 + 104, ctx.R4);
            Write32(ctx.R5, ctx.R0);
            Cycles += ReadWordCycles(34369264);
            ctx.R0 = 34657560;
            Write32(ctx.R5 + 24, ctx.R0);
            // The byte at R4+6 is the argument to FUN_02098988, and its R0 result decides how the
            // byte at object+120 is set.
            ctx.R0 = Read8(ctx.R4 + 6);
            Cycles += JumpCycles(34179464, true);
            ctx.R14 = 34369067;
            PushActiveCall(34369066);
            Funcs.FUN_02098988(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34369066)) return;
            L1:
            Cycles += FetchCycles(34369056, 2, true);
            var tmp220 = ctx.R0;
            ctx.Z = tmp220 == 0;
            uint tmp221;
            // A zero result falls to L2, which uses 2; otherwise the byte at result+109 indexes
            // 176-byte records in a byte table, e.g. byte 3 reads table offset 528.
            if (ctx.Z) {
                Cycles += JumpCycles(34369086, true);
            }
            else {
                Cycles += FetchCycles(34369056, 8, true);
                ctx.R0 = ctx.R0 + 109;
                ctx.R1 = Read8(ctx.R0);
                ctx.R0 = 176;
                ctx.R2 = ctx.R1;
                tmp221 = ctx.R0 * ctx.R2;
                ctx.R2 = tmp221;
                Cycles += ReadWordCycles(34369268);
                ctx.R0 = 35282678;
                ctx.R1 = Read8(ctx.R0 + ctx.R2);
                Cycles += JumpCycles(34369088, true);
                goto L3;
            }
            L2:
            Cycles += FetchCycles(34369056, 1, true);
            ctx.R1 = 2;
            L3:
            Cycles += FetchCycles(34369088, 16, true) + FetchCycles(34369120, 4, true);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 120;
            Write8(ctx.R0, (byte)ctx.R1);
            // Stack arguments for FUN_020C42D0: 6 << 12 = 24576 at [sp], 0 at [sp+4], 1 at [sp+8].
            ctx.R0 = 6;
            ctx.R0 = ctx.R0 << 12;
            Write32(ctx.R13, ctx.R0);
            ctx.R0 = 0;
            Write32(ctx.R13 + 4, ctx.R0);
            ctx.R0 = 1;
            Write32(ctx.R13 + 8, ctx.R0);
            // The halfword at R4+4 times 6 selects a byte in a table of 6-byte entries, e.g.
            // halfword 10 reads offset 60; the register arguments become R0 = object, R1 = 2, R2 =
            // that byte, R3 = R6.
            ctx.R2 = Halfword(ctx.R4 + 4);
            ctx.R3 = 6;
            ctx.R0 = ctx.R5;
            var tmp222 = ctx.R2 * ctx.R3;
            ctx.R3 = tmp222;
            Cycles += ReadWordCycles(34369272);
            ctx.R2 = 34624233;
            ctx.R1 = 2;
            ctx.R2 = Read8(ctx.R2 + ctx.R3);
            ctx.R3 = ctx.R6;
            var tmp223 = 0x0u;
            var tmp224 = ctx.R3 + tmp223;
            ctx.N = (int)tmp224 < 0;
            ctx.Z = tmp224 == 0;
            ctx.C = tmp224 < ctx.R3;
            ctx.V = (int)((ctx.R3 ^ tmp224) & (tmp223 ^ tmp224)) < 0;
            ctx.R3 = tmp224;
            Cycles += JumpCycles(34357968, true);
            ctx.R14 = 34369129;
            PushActiveCall(34369128);
            Funcs.FUN_020C42D0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34369128)) return;
            L4:
            Cycles += FetchCycles(34369120, 8, true);
            // 5 << 14 = 81920 is stored at object+176.
            ctx.R1 = 5;
            ctx.R0 = ctx.R5;
            ctx.R1 = ctx.R1 << 14;
            ctx.R0 = ctx.R0 + 176;
            Write32(ctx.R0, ctx.R1);
            // The byte at R4+7 picks the path: values below 19 go to L6; otherwise value-19 is a
            // word index into a pointer table, e.g. byte 25 gives index 6 and byte offset 24.
            ctx.R0 = Read8(ctx.R4 + 7);
            var tmp225 = ctx.R0;
            var tmp226 = 0x13u;
            var tmp227 = tmp225 - tmp226;
            ctx.N = (int)tmp227 < 0;
            ctx.Z = tmp227 == 0;
            ctx.C = tmp225 >= tmp226;
            ctx.V = (int)((tmp225 ^ tmp226) & (tmp225 ^ tmp227)) < 0;
            if (!ctx.C) {
                Cycles += JumpCycles(34369174, true);
                goto L6;
            }
            Cycles += FetchCycles(34369120, 3, true);
            ctx.R0 = ctx.R0 - 19;
            var tmp228 = ctx.R0;
            var tmp229 = 0xedu;
            var tmp230 = tmp228 - tmp229;
            ctx.N = (int)tmp230 < 0;
            ctx.Z = tmp230 == 0;
            ctx.C = tmp228 >= tmp229;
            ctx.V = (int)((tmp228 ^ tmp229) & (tmp228 ^ tmp230)) < 0;
            // N equal to V after the compare means a signed result of 237 or more, which also
            // takes L6.
            if (ctx.N == ctx.V) {
                Cycles += JumpCycles(34369174, true);
                goto L6;
            }
            Cycles += FetchCycles(34369120, 1, true) + FetchCycles(34369152, 4, true);
            ctx.R1 = ctx.R0 << 2;
            Cycles += ReadWordCycles(34369276);
            ctx.R0 = 35303644;
            ctx.R0 = Word(ctx.R0 + ctx.R1);
            var tmp231 = ctx.R0;
            var tmp232 = 0x0u;
            var tmp233 = tmp231 - tmp232;
            ctx.N = (int)tmp233 < 0;
            ctx.Z = tmp233 == 0;
            ctx.C = tmp231 >= tmp232;
            ctx.V = (int)((tmp231 ^ tmp232) & (tmp231 ^ tmp233)) < 0;
            // A null table entry takes L6 as well.
            if (ctx.Z) {
                Cycles += JumpCycles(34369174, true);
                goto L6;
            }
            Cycles += FetchCycles(34369152, 3, true);
            // For a nonzero entry, its first word is read as a table of code addresses, and the
            // one at +12 is called with R0 = the entry; bit 0 of that address sets the Thumb flag
            // passed to JumpCycles.
            ctx.R1 = Word(ctx.R0);
            ctx.R1 = Word(ctx.R1 + 12);
            var tmp234 = ctx.R1;
            ctx.R14 = 34369167;
            Cycles += JumpCycles(tmp234, (tmp234 & 1U) != 0);
            ctx.R14 = 34369167;
            LookupFunc(tmp234)(ctx);
            if (IsUnwinding && !TryResumeAt(34369166)) return;
            L5:
            Cycles += FetchCycles(34369152, 4, true);
            // The indirect call's result becomes R2 and R1 = R6; control then jumps to L10,
            // skipping the buffer setup of the L6 path.
            ctx.R2 = ctx.R0;
            ctx.R0 = ctx.R5;
            var tmp235 = ctx.R6;
            var tmp236 = 0x0u;
            var tmp237 = tmp235 + tmp236;
            ctx.N = (int)tmp237 < 0;
            ctx.Z = tmp237 == 0;
            ctx.C = tmp237 < tmp235;
            ctx.V = (int)((tmp235 ^ tmp237) & (tmp236 ^ tmp237)) < 0;
            ctx.R1 = tmp237;
            Cycles += JumpCycles(34369212, true);
            goto L10;
            L6:
            Cycles += FetchCycles(34369152, 3, true);
            // L6 path: FUN_01FF865C gets R0 = sp+12, the same local buffer later passed as R2 to
            // FUN_020C6DA4.
            ctx.R0 = ctx.R13 + 12;
            Cycles += 2L;
            ctx.R14 = 34369181;
            PushActiveCall(34369180);
            Funcs.FUN_01FF865C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34369180)) return;
            L7:
            Cycles += FetchCycles(34369152, 2, true) + FetchCycles(34369184, 3, true);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 120;
            // Reads back the object+120 byte: nonzero picks 5 << 18 = 1310720, zero picks the
            // literal loaded in the else branch, and the chosen word goes to sp+48, buffer offset
            // 36.
            ctx.R0 = Read8(ctx.R0);
            var tmp238 = ctx.R0;
            ctx.Z = tmp238 == 0;
            if (!ctx.Z) {
                Cycles += JumpCycles(34369194, true);
            }
            else {
                Cycles += FetchCycles(34369184, 2, true);
                Cycles += ReadWordCycles(34369280);
                ctx.R0 = 4294705152;
                Cycles += JumpCycles(34369198, true);
                goto L9;
            }
            L8:
            Cycles += FetchCycles(34369184, 2, true);
            ctx.R0 = 5;
            ctx.R0 = ctx.R0 << 18;
            L9:
            Cycles += FetchCycles(34369184, 7, true);
            Write32(ctx.R13 + 48, ctx.R0);
            // 6 << 16 = 393216 goes to sp+52, buffer offset 40.
            ctx.R0 = 6;
            ctx.R0 = ctx.R0 << 16;
            Write32(ctx.R13 + 52, ctx.R0);
            ctx.R0 = ctx.R5;
            var tmp239 = ctx.R6;
            var tmp240 = 0x0u;
            var tmp241 = tmp239 + tmp240;
            ctx.N = (int)tmp241 < 0;
            ctx.Z = tmp241 == 0;
            ctx.C = tmp241 < tmp239;
            ctx.V = (int)((tmp239 ^ tmp241) & (tmp240 ^ tmp241)) < 0;
            ctx.R1 = tmp241;
            // On this path FUN_020C6DA4 gets R0 = object, R1 = R6 and R2 = the buffer.
            ctx.R2 = ctx.R13 + 12;
            L10:
            Cycles += FetchCycles(34369184, 2, true);
            Cycles += JumpCycles(34368932, true);
            ctx.R14 = 34369217;
            PushActiveCall(34369216);
            Funcs.FUN_020C6DA4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34369216)) return;
            L11:
            Cycles += FetchCycles(34369216, 3, true);
            // FUN_020C4980 gets the object; a zero result skips the next two calls and goes
            // straight to the epilogue.
            var tmp242 = ctx.R5;
            var tmp243 = 0x0u;
            var tmp244 = tmp242 + tmp243;
            ctx.N = (int)tmp244 < 0;
            ctx.Z = tmp244 == 0;
            ctx.C = tmp244 < tmp242;
            ctx.V = (int)((tmp242 ^ tmp244) & (tmp243 ^ tmp244)) < 0;
            ctx.R0 = tmp244;
            Cycles += JumpCycles(34359680, true);
            ctx.R14 = 34369223;
            PushActiveCall(34369222);
            Funcs.FUN_020C4980(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34369222)) return;
            L12:
            Cycles += FetchCycles(34369216, 2, true);
            var tmp245 = ctx.R0;
            ctx.Z = tmp245 == 0;
            if (ctx.Z) {
                Cycles += JumpCycles(34369252, true);
                goto L14;
            }
            Cycles += FetchCycles(34369216, 9, true);
            // Stack arguments [sp] = 0 and [sp+4] = 1, with R0 = object, R1 = 0 and R2 = 0.
            ctx.R1 = 0;
            Write32(ctx.R13, ctx.R1);
            ctx.R3 = 1;
            Write32(ctx.R13 + 4, ctx.R3);
            var tmp246 = ctx.R5;
            var tmp247 = 0x0u;
            var tmp248 = tmp246 + tmp247;
            ctx.V = (int)((tmp246 ^ tmp248) & (tmp247 ^ tmp248)) < 0;
            ctx.R0 = tmp248;
            ctx.R2 = 0;
            // Shifting 1 left by 12 gives R3 = 4096; C takes bit 20 of the old R3, which is 0 for
            // a value of 1, and N and Z follow 4096.
            var tmp249 = ctx.R3 << 12;
            ctx.N = (int)tmp249 < 0;
            ctx.Z = tmp249 == 0;
            ctx.C = (ctx.R3 & 1048576) != 0;
            ctx.R3 = tmp249;
            Cycles += JumpCycles(34359708, true);
            ctx.R14 = 34369245;
            PushActiveCall(34369244);
            Funcs.FUN_020C499C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34369244)) return;
            L13:
            Cycles += FetchCycles(34369216, 2, true) + FetchCycles(34369248, 2, true);
            // FUN_020C4A2C gets the object and a literal address in R1; its result is dropped,
            // since the epilogue reloads R0 from R5.
            Cycles += ReadWordCycles(34369284);
            ctx.R1 = 34655624;
            var tmp250 = ctx.R5;
            var tmp251 = 0x0u;
            var tmp252 = tmp250 + tmp251;
            ctx.N = (int)tmp252 < 0;
            ctx.Z = tmp252 == 0;
            ctx.C = tmp252 < tmp250;
            ctx.V = (int)((tmp250 ^ tmp252) & (tmp251 ^ tmp252)) < 0;
            ctx.R0 = tmp252;
            Cycles += JumpCycles(34359852, true);
            ctx.R14 = 34369253;
            PushActiveCall(34369252);
            Funcs.FUN_020C4A2C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34369252)) return;
            L14:
            uint tmp258;
            // Epilogue: returns the object in R0, drops the 60 bytes of locals, pops R3–R6 and the
            // return address, and restores R13 to its entry value.
            do {
                Cycles += 1L + FetchCycles(34369248, 3, true);
                var tmp253 = ctx.R5;
                var tmp254 = 0x0u;
                var tmp255 = tmp253 + tmp254;
                ctx.N = (int)tmp255 < 0;
                ctx.Z = tmp255 == 0;
                ctx.C = tmp255 < tmp253;
                ctx.V = (int)((tmp253 ^ tmp255) & (tmp254 ^ tmp255)) < 0;
                ctx.R0 = tmp255;
                ctx.R13 = ctx.R13 + 60;
                var tmp256 = ctx.R13;
                var tmp257 = tmp256;
                ctx.R3 = Read32(tmp257);
                ctx.R4 = Read32(tmp257 + 4);
                ctx.R5 = Read32(tmp257 + 8);
                ctx.R6 = Read32(tmp257 + 12);
                tmp258 = Read32(tmp257 + 16);
                Cycles -= SequentialSaving(tmp257, 5, false);
                ctx.R13 = tmp256 + 20;
                Cycles += JumpCycles(tmp258, (tmp258 & 1U) != 0);
                // A popped address equal to the caller's return address ends the function at L15.
                if ((tmp258 & ~1U) == funcExitChk140) goto L15;
                var tmp259 = tmp258 & ~1U;
                // A target matching one of the eight internal labels is re-entered directly; the
                // nested comparisons split the addresses in halves before each switch.
                if (tmp259 <= 34369174) {
                    if (tmp259 <= 34369088) {
                        switch (tmp259) {
                            case 34369086: goto L2;
                            case 34369088: goto L3;
                        }
                    }
                    else {
                        switch (tmp259) {
                            case 34369166: goto L5;
                            case 34369174: goto L6;
                        }
                    }
                }
                else {
                    if (tmp259 <= 34369198) {
                        switch (tmp259) {
                            case 34369194: goto L8;
                            case 34369198: goto L9;
                        }
                    }
                    else {
                        switch (tmp259) {
                            case 34369212: goto L10;
                            case 34369252: goto L14;
                        }
                    }
                }
                // The unsigned subtraction makes this one range check: any other target from
                // 34369038 up to 249 bytes past it throws, e.g. 34369100 gives 62, while an
                // address below the start wraps to a huge value and passes.
                if ((tmp258 & ~1U) - 34369038 < 250) throw JumpError("FUN_020C6E0C", 34369256, tmp258);
                // Targets outside the function run through IndirectJump, then TailJump with the LR
                // from before it and the exit check, after which the loop breaks into L15.
                var tmp260 = ctx.R14;
                IndirectJump(ctx, tmp258);
                TailJump(ctx, tmp260, funcExitChk140);
                break;
            } while (true);

            // Bit 0 of the popped address sets CPSR bit 5, the Thumb bit, so returning to an even
            // address leaves Thumb state.
            L15:
            ctx.WriteCPSR(ctx.CPSR & ~0x00000020U | (((uint)tmp258 & 1U) << 5), 255);
            return;
        }

        /// <summary>
        /// Pushes R4 and LR, keeps its R0 argument in R4 across FUN_020C4FE8, and returns it in R0,
        /// discarding the callee's result.
        /// </summary>
        public static void FUN_020C6F08(RecompContext ctx) {
            NoteEntry(34369288);
            var funcExitChk142 = ctx.R14 & 0xFFFFFFFE;
            // There is only one return point, so a pending resume for it jumps past the prologue
            // to L0.
            if (HasPendingResume && TakePendingResume(34369296)) goto L0;
            Cycles += FetchCycles(34369280, 4, true);
            NoteBlock(ctx, 34369288);
            if (Cycles >= NextEvent) HandleEvents(ctx, 34369288);
            uint tmp262 = ctx.R13;
            uint tmp261 = tmp262 - 8;
            Write32(tmp261, ctx.R4);
            Write32(tmp261 + 4, ctx.R14);
            Cycles -= SequentialSaving(tmp261, 2, true);
            ctx.R13 = tmp262 - 8;
            var tmp263 = ctx.R0;
            var tmp264 = 0x0u;
            var tmp265 = tmp263 + tmp264;
            ctx.N = (int)tmp265 < 0;
            ctx.Z = tmp265 == 0;
            ctx.C = tmp265 < tmp263;
            ctx.V = (int)((tmp263 ^ tmp265) & (tmp264 ^ tmp265)) < 0;
            ctx.R4 = tmp265;
            Cycles += JumpCycles(34361320, true);
            ctx.R14 = 34369297;
            PushActiveCall(34369296);
            Funcs.FUN_020C4FE8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34369296)) return;
            L0:
            Cycles += 1L + FetchCycles(34369280, 2, true);
            var tmp266 = ctx.R4;
            var tmp267 = 0x0u;
            var tmp268 = tmp266 + tmp267;
            ctx.N = (int)tmp268 < 0;
            ctx.Z = tmp268 == 0;
            ctx.C = tmp268 < tmp266;
            ctx.V = (int)((tmp266 ^ tmp268) & (tmp267 ^ tmp268)) < 0;
            ctx.R0 = tmp268;
            var tmp269 = ctx.R13;
            var tmp270 = tmp269;
            ctx.R4 = Read32(tmp270);
            var tmp271 = Read32(tmp270 + 4);
            Cycles -= SequentialSaving(tmp270, 2, false);
            ctx.R13 = tmp269 + 8;
            Cycles += JumpCycles(tmp271, (tmp271 & 1U) != 0);
            // Return handling matches FUN_020C6E0C's epilogue, but with no internal labels, any
            // target within 10 bytes from 34369290 throws.
            if ((tmp271 & ~1U) != funcExitChk142) {
                if ((tmp271 & ~1U) - 34369290 < 10) throw JumpError("FUN_020C6F08", 34369298, tmp271);
                var tmp272 = ctx.R14;
                IndirectJump(ctx, tmp271);
                TailJump(ctx, tmp272, funcExitChk142);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x00000020U | (((uint)tmp271 & 1U) << 5), 255);
            return;
        }
    }
}
