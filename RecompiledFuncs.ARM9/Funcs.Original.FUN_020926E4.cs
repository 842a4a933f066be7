/*
 * Runs one guest routine on the emulated register context `ctx`. It keeps a signed counter in the
 * word at offset 76 of the block at 35282072, and while that counter is positive it only
 * decrements it and returns. Once the counter is zero or below, the byte at 35298053 chooses one
 * of three paths. Each path may ask FUN_02092678 for a result from 1 to 3, picks a code in R0 for
 * FUN_02079510, then stores 4, 3 or 2 at offset 40 and resets the counter to -999. Throughout,
 * cycles are charged to the shared Cycles total and pending events are serviced, and the body can
 * be re-entered at its resume labels after a callee unwinds. Normal exits pop the R4 and return
 * address pushed on entry, then either return or follow the popped target.
 */
using LibRecomp;
using LibRecomp.ARM9;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_020926E4(LibRecomp.RecompContext ctx)
            {
                // Entry is noted before the resume check, so it is recorded on fresh calls and on
                // resumed ones alike.
                LibRecomp.ARM9.Recomp.NoteEntry(34154212);
                // _ret is the caller's return address with bit 0 cleared; each epilogue compares
                // the popped target against it to choose between a plain return and redispatch.
                // Example: R14 = 101 gives _ret = 100.
                uint _ret = ctx.R14 & 4294967294;
                // On a resume, control jumps straight to the label whose key matches and skips the
                // prologue, so the push is not repeated. The keys include the four labels that
                // follow calls (L1, L10, L19, L26) as well as the other labels; they are tried in
                // address order and the first match wins.
                if (HasPendingResume)
                {
                    if (TakePendingResume(34154228)) goto L0;
                    if (TakePendingResume(34154240)) goto L1;
                    if (TakePendingResume(34154254)) goto L2;
                    if (TakePendingResume(34154258)) goto L3;
                    if (TakePendingResume(34154262)) goto L4;
                    if (TakePendingResume(34154264)) goto L5;
                    if (TakePendingResume(34154268)) goto L6;
                    if (TakePendingResume(34154286)) goto L7;
                    if (TakePendingResume(34154304)) goto L8;
                    if (TakePendingResume(34154322)) goto L9;
                    if (TakePendingResume(34154326)) goto L10;
                    if (TakePendingResume(34154340)) goto L11;
                    if (TakePendingResume(34154344)) goto L12;
                    if (TakePendingResume(34154348)) goto L13;
                    if (TakePendingResume(34154350)) goto L14;
                    if (TakePendingResume(34154354)) goto L15;
                    if (TakePendingResume(34154366)) goto L16;
                    if (TakePendingResume(34154378)) goto L17;
                    if (TakePendingResume(34154406)) goto L18;
                    if (TakePendingResume(34154416)) goto L19;
                    if (TakePendingResume(34154428)) goto L20;
                    if (TakePendingResume(34154432)) goto L21;
                    if (TakePendingResume(34154436)) goto L22;
                    if (TakePendingResume(34154440)) goto L23;
                    if (TakePendingResume(34154444)) goto L24;
                    if (TakePendingResume(34154448)) goto L25;
                    if (TakePendingResume(34154452)) goto L26;
                    if (TakePendingResume(34154466)) goto L27;
                    if (TakePendingResume(34154470)) goto L28;
                    if (TakePendingResume(34154474)) goto L29;
                    if (TakePendingResume(34154476)) goto L30;
                    if (TakePendingResume(34154480)) goto L31;
                }
                // Fetch cost for the entry block is added before the event check, so HandleEvents
                // sees an up-to-date Cycles.
                Cycles += FetchCycles(34154208, 5, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34154212);
                // Events are serviced only at block starts (here and at the loop head in L7), and
                // only once Cycles has reached NextEvent.
                if (Cycles >= NextEvent)
                {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34154212);
                }
                // Prologue: push two words, R4 at the new SP and R14 at SP+4. Every epilogue reads
                // them back in that layout and adds 8 to SP.
                uint sp = ctx.R13; ctx.R13 = sp - 8; Write32(ctx.R13, ctx.R4); Write32(ctx.R13 + 4, ctx.R14); Cycles -= SequentialSaving(ctx.R13, 2, true);
                Cycles += ReadWordCycles(34154492);
                // R1 stays the block base along the whole entry path. L8 and L16 still depend on
                // R1 being this base and on R2 being the counter, because nothing reassigns them
                // on the way there.
                ctx.R1 = 35282072;
                ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 76);
                { uint tmp = ctx.R2; uint tmp2 = 0; uint tmp3 = tmp - tmp2; ctx.N = (int)tmp3 < (int)0; ctx.Z = tmp3 == (uint)0; ctx.V = (((tmp) ^ (tmp2)) & ((tmp) ^ (tmp3))) >> 31 != 0; }
                // The flags come from R2 - 0 with C left as it was, and Z or N!=V is the signed
                // less-or-equal test. Example: R2 = 5 stores 4 and returns, while R2 = 0 or R2 =
                // -3 goes to L0.
                if (ctx.Z == true || ctx.N != ctx.V)
                {
                    // The branch only adds its cycles here, then leaves the if/else and runs on
                    // into L0.
                    Cycles += JumpCycles(34154228, true);
                }
                else
                {
                    Cycles += 1 + FetchCycles(34154208, 3, true);
                    { uint tmp = ctx.R2; uint tmp2 = 1; uint tmp3 = tmp - tmp2; ctx.N = (int)tmp3 < (int)0; ctx.Z = tmp3 == (uint)0; ctx.C = tmp >= tmp2; ctx.V = (((tmp) ^ (tmp2)) & ((tmp) ^ (tmp3))) >> 31 != 0; }
                    // The decremented value is what gets stored. The flags keep the result of the
                    // subtract above, as a flag-setting subtract would leave them.
                    ctx.R0 = ctx.R2 - 1;
                    Write32((ctx.R1 + 76), (uint)(ctx.R0));
                    // Epilogue: R4 is restored, and the popped target's bit 0 picks the state
                    // passed to JumpCycles and later copied into CPSR.
                    uint rsp0 = ctx.R13; ctx.R4 = Read32(rsp0); uint tmp0 = Read32(rsp0 + 4); ctx.R13 = rsp0 + 8; Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(rsp0, 2, false); Cycles += JumpCycles(tmp0, (tmp0 & 1) != 0);
                    // Any target other than the caller's return is followed. A label address of
                    // this routine continues there, an address inside the routine that is not a
                    // label throws, and anything else goes through IndirectJump and then TailJump.
                    if (((tmp0 & 4294967294)) != (_ret))
                    {
                        switch ((tmp0 & 4294967294))
                        {
                            case 34154228: goto L0;
                            case 34154254: goto L2;
                            case 34154258: goto L3;
                            case 34154262: goto L4;
                            case 34154264: goto L5;
                            case 34154268: goto L6;
                            case 34154286: goto L7;
                            case 34154304: goto L8;
                            case 34154322: goto L9;
                            case 34154340: goto L11;
                            case 34154344: goto L12;
                            case 34154348: goto L13;
                            case 34154350: goto L14;
                            case 34154354: goto L15;
                            case 34154366: goto L16;
                            case 34154378: goto L17;
                            case 34154406: goto L18;
                            case 34154428: goto L20;
                            case 34154432: goto L21;
                            case 34154436: goto L22;
                            case 34154440: goto L23;
                            case 34154444: goto L24;
                            case 34154448: goto L25;
                            case 34154466: goto L27;
                            case 34154470: goto L28;
                            case 34154474: goto L29;
                            case 34154476: goto L30;
                            case 34154480: goto L31;
                            default:
                                // This is an unsigned range test: addresses below the start wrap
                                // to huge values, so only targets from 34154214 to 34154515 count
                                // as inside. Example: 34154200 - 34154214 wraps to 4294967282,
                                // which is not < 302, so that target falls through to
                                // IndirectJump.
                                if ((tmp0 & 4294967294) - 34154214 < 302) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020926E4", 34154226, tmp0);
                                break;
                        }
                        // R14 is read before IndirectJump runs, and that value is what TailJump
                        // receives together with _ret.
                        uint function = ctx.R14;
                        LibRecomp.ARM9.Recomp.IndirectJump(ctx, tmp0);
                        LibRecomp.ARM9.Recomp.TailJump(ctx, function, _ret);
                    }
                    // CPSR bit 5 is the ARM Thumb state bit; here it is copied from bit 0 of the
                    // popped return address.
                    ctx.WriteCPSR((ctx.CPSR & ~32u) | ((tmp0 & 1) << 5), 255);
                    // Normal return to the caller, with CPSR already matching the popped target's
                    // state bit.
                    return;
                }

            // L0 runs when the counter is zero or negative. The byte at 35298053 picks the path: 1
            // continues here, and any other value goes to L8 with the byte still in R0.
            L0:
                Cycles += FetchCycles(34154208, 4, true);
                Cycles += ReadWordCycles(34154496);
                ctx.R0 = 35298053;
                ctx.R0 = Read8(ctx.R0);
                { uint tmp = ctx.R0; uint tmp2 = 1; uint tmp3 = tmp - tmp2; ctx.N = (int)tmp3 < (int)0; ctx.Z = tmp3 == (uint)0; ctx.C = tmp >= tmp2; ctx.V = (((tmp) ^ (tmp2)) & ((tmp) ^ (tmp3))) >> 31 != 0; }
                // Z clear means the byte is not 1.
                if (ctx.Z != true)
                {
                    Cycles += JumpCycles(34154304, true);
                    goto L8;
                }
                Cycles += FetchCycles(34154208, 2, true);
                Cycles += JumpCycles(34154104, true);
                // The link value is the resume address plus 1, with bit 0 set as the state bit.
                // After the call returns, execution continues at L1.
                ctx.R14 = 34154241;
                // The call is bracketed with the same key 34154240 that TakePendingResume and
                // TryResumeAt use for L1.
                LibRecomp.ARM9.Recomp.PushActiveCall(34154240);
                FUN_02092678(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                // If the callee is unwinding and resuming here fails, the method leaves at once
                // without popping the stack; otherwise it falls into L1.
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34154240)) return; 
            // The result in R0 is mapped: 1 → L2 (104), 2 → L3 (105), 3 → L4 (106). Any other
            // value, including 0, skips the FUN_02079510 call and goes to L6.
            L1: // ResumePoint
                Cycles += FetchCycles(34154240, 2, true);
                { uint tmp = ctx.R0; uint tmp2 = 1; uint tmp3 = tmp - tmp2; ctx.Z = tmp3 == (uint)0; ctx.C = tmp >= tmp2; ctx.V = (((tmp) ^ (tmp2)) & ((tmp) ^ (tmp3))) >> 31 != 0; }
                if (ctx.Z == true)
                {
                    Cycles += JumpCycles(34154254, true);
                }
                else
                {
                    Cycles += FetchCycles(34154240, 2, true);
                    { uint tmp = ctx.R0; uint tmp2 = 2; uint tmp3 = tmp - tmp2; ctx.Z = tmp3 == (uint)0; ctx.C = tmp >= tmp2; ctx.V = (((tmp) ^ (tmp2)) & ((tmp) ^ (tmp3))) >> 31 != 0; }
                    if (ctx.Z == true)
                    {
                        Cycles += JumpCycles(34154258, true);
                        goto L3;
                    }
                    Cycles += FetchCycles(34154240, 2, true);
                    { uint tmp = ctx.R0; uint tmp2 = 3; uint tmp3 = tmp - tmp2; ctx.Z = tmp3 == (uint)0; ctx.C = tmp >= tmp2; ctx.V = (((tmp) ^ (tmp2)) & ((tmp) ^ (tmp3))) >> 31 != 0; }
                    if (ctx.Z == true)
                    {
                        Cycles += JumpCycles(34154262, true);
                        goto L4;
                    }
                    // This is the path for results other than 1, 2 and 3.
                    Cycles += FetchCycles(34154240, 1, true);
                    Cycles += JumpCycles(34154268, true);
                    goto L6;
                }

            L2:
                Cycles += FetchCycles(34154240, 2, true);
                uint imm0 = 104;
                // This is a flag-setting move. For a positive constant such as 104, N and Z both
                // end up false.
                ctx.N = (int)imm0 < (int)0;
                ctx.Z = imm0 == 0;
                ctx.R0 = imm0;
                Cycles += JumpCycles(34154264, true);
                goto L5;
            L3:
                Cycles += FetchCycles(34154240, 2, true);
                uint imm1 = 105;
                ctx.N = (int)imm1 < (int)0;
                ctx.Z = imm1 == 0;
                ctx.R0 = imm1;
                Cycles += JumpCycles(34154264, true);
                goto L5;
            L4:
                Cycles += FetchCycles(34154240, 1, true);
                uint imm2 = 106;
                ctx.N = (int)imm2 < (int)0;
                ctx.Z = imm2 == 0;
                ctx.R0 = imm2;
            // Shared tail of L2 to L4: R0 holds the chosen code when FUN_02079510 is called. L4
            // runs into it without a branch.
            L5:
                Cycles += FetchCycles(34154240, 2, true);
                Cycles += JumpCycles(34051344, true);
                // The link value points back at L6, with bit 0 set.
                ctx.R14 = 34154269;
                LibRecomp.ARM9.Recomp.PushActiveCall(34154268);
                FUN_02079510(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34154268)) return; 
            // L6 is reached after the call, or directly when the result was not 1 to 3. It stores
            // 4 at offset 40, resets the counter and then fills seven bytes.
            L6: // ResumePoint
                Cycles += FetchCycles(34154240, 2, true) + FetchCycles(34154272, 7, true);
                Cycles += ReadWordCycles(34154492);
                ctx.R0 = 35282072;
                ctx.R1 = 4;
                Write32((ctx.R0 + 40), (uint)(ctx.R1));
                Cycles += ReadWordCycles(34154500);
                // 4294966297 is -999 as a signed word, so the counter becomes negative and the
                // next entry goes to L0 again. Arithmetic -999 >> 9 floors -1.95 to -2, and that
                // value is what R3 carries into the loop.
                ctx.R1 = 4294966297;
                Cycles += ReadWordCycles(34154504);
                // R2 is the start of seven records spaced 176 bytes apart; R0 holds the stride.
                ctx.R2 = 35282664;
                Write32((ctx.R0 + 76), (uint)(ctx.R1));
                // R4 is the loop index and starts at 0; the caller's R4 is safe in the pushed
                // stack slot.
                ctx.R4 = 0;
                ctx.R3 = (uint)(((int)ctx.R1) >> 9);
                ctx.R0 = 176;
            // Loop body: the low byte of R3 (0xFE, which is -2) is stored at R2 + R4*176 + 43.
            // Example: R4 = 0 writes 35282707, and R4 = 6 writes 35282664 + 1056 + 43 = 35283763.
            L7:
                Cycles += FetchCycles(34154272, 8, true);
                // Events are also checked at the loop head, so every pass can service them.
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34154286);
                if (Cycles >= NextEvent)
                {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34154286);
                }
                ctx.R1 = ctx.R4;
                uint product = ((ctx.R0) * unchecked((uint)(ctx.R1)));
                ctx.R1 = product;
                ctx.R1 = ctx.R2 + ctx.R1;
                ctx.R1 = ctx.R1 + 43;
                // The index is incremented after the address has been formed, so this pass writes
                // the record for the old index.
                ctx.R4 = ctx.R4 + 1;
                Write8(ctx.R1, (byte)(ctx.R3));
                uint count = ctx.R4;
                uint limit = 7;
                uint diff = count - limit;
                ctx.N = (int)diff < (int)0;
                ctx.Z = diff == (uint)0;
                ctx.C = count >= limit;
                ctx.V = (((count) ^ (limit)) & ((count) ^ (diff))) >> 31 != 0;
                // N!=V is signed less-than, so the loop runs while R4 < 7: indexes 0 to 6, seven
                // stores in all.
                if (ctx.N != ctx.V)
                {
                    Cycles += JumpCycles(34154286, true);
                    goto L7;
                }
                Cycles += 1 + FetchCycles(34154272, 1, true);
                // This epilogue behaves like the first one; only the location passed to JumpError
                // differs.
                uint rsp1 = ctx.R13; ctx.R4 = Read32(rsp1); uint tmp1 = Read32(rsp1 + 4); ctx.R13 = rsp1 + 8; Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(rsp1, 2, false); Cycles += JumpCycles(tmp1, (tmp1 & 1) != 0);
                if (((tmp1 & 4294967294)) != (_ret))
                {
                    switch ((tmp1 & 4294967294))
                    {
                        case 34154228: goto L0;
                        case 34154254: goto L2;
                        case 34154258: goto L3;
                        case 34154262: goto L4;
                        case 34154264: goto L5;
                        case 34154268: goto L6;
                        case 34154286: goto L7;
                        case 34154304: goto L8;
                        case 34154322: goto L9;
                        case 34154340: goto L11;
                        case 34154344: goto L12;
                        case 34154348: goto L13;
                        case 34154350: goto L14;
                        case 34154354: goto L15;
                        case 34154366: goto L16;
                        case 34154378: goto L17;
                        case 34154406: goto L18;
                        case 34154428: goto L20;
                        case 34154432: goto L21;
                        case 34154436: goto L22;
                        case 34154440: goto L23;
                        case 34154444: goto L24;
                        case 34154448: goto L25;
                        case 34154466: goto L27;
                        case 34154470: goto L28;
                        case 34154474: goto L29;
                        case 34154476: goto L30;
                        case 34154480: goto L31;
                        default:
                            if ((tmp1 & 4294967294) - 34154214 < 302) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020926E4", 34154302, tmp1);
                            break;
                    }
                    uint function = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, tmp1);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, function, _ret);
                }
                ctx.WriteCPSR((ctx.CPSR & ~32u) | ((tmp1 & 1) << 5), 255);
                return;
            // L8 is reached from L0 when the status byte is not 1. R0 holds the byte, R1 the block
            // base and R2 the counter, which is zero or negative here. A byte of 2 continues here,
            // and any other value goes to L16.
            L8:
                Cycles += FetchCycles(34154304, 2, true);
                { uint tmp = ctx.R0 - 2; ctx.Z = tmp == (uint)0; }
                if (ctx.Z != true)
                {
                    Cycles += JumpCycles(34154366, true);
                    goto L16;
                }
                Cycles += FetchCycles(34154304, 4, true);
                ctx.R0 = 5;
                // ~5 is -6, so the compare tests whether the counter is at or below -6. Counters
                // from -5 to 0 are only decremented. Example: R2 = 0 stores -1, and R2 = -5 stores
                // -6; if the byte is still 2 on the next entry, -6 goes on to L9.
                ctx.R0 = ~ctx.R0;
                { uint tmp = ctx.R2; uint tmp2 = ctx.R0; uint tmp3 = tmp - tmp2; ctx.N = (int)tmp3 < (int)0; ctx.Z = tmp3 == (uint)0; ctx.C = tmp >= tmp2; ctx.V = (((tmp) ^ (tmp2)) & ((tmp) ^ (tmp3))) >> 31 != 0; }
                if (ctx.Z == true || ctx.N != ctx.V)
                {
                    Cycles += JumpCycles(34154322, true);
                }
                else
                {
                    Cycles += 1 + FetchCycles(34154304, 3, true);
                    { uint tmp = ctx.R2; uint tmp2 = 1; uint tmp3 = tmp - tmp2; ctx.N = (int)tmp3 < (int)0; ctx.Z = tmp3 == (uint)0; ctx.C = tmp >= tmp2; ctx.V = (((tmp) ^ (tmp2)) & ((tmp) ^ (tmp3))) >> 31 != 0; }
                    ctx.R0 = ctx.R2 - 1;
                    // R1 is still the block base loaded at entry.
                    Write32((ctx.R1 + 76), (uint)(ctx.R0));
                    uint rsp2 = ctx.R13; ctx.R4 = Read32(rsp2); uint target2 = Read32(rsp2 + 4); ctx.R13 = rsp2 + 8; Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(rsp2, 2, false); Cycles += JumpCycles(target2, (target2 & 1) != 0);
                    if (((target2 & 4294967294)) != (_ret))
                    {
                        switch ((target2 & 4294967294))
                        {
                            case 34154228: goto L0;
                            case 34154254: goto L2;
                            case 34154258: goto L3;
                            case 34154262: goto L4;
                            case 34154264: goto L5;
                            case 34154268: goto L6;
                            case 34154286: goto L7;
                            case 34154304: goto L8;
                            case 34154322: goto L9;
                            case 34154340: goto L11;
                            case 34154344: goto L12;
                            case 34154348: goto L13;
                            case 34154350: goto L14;
                            case 34154354: goto L15;
                            case 34154366: goto L16;
                            case 34154378: goto L17;
                            case 34154406: goto L18;
                            case 34154428: goto L20;
                            case 34154432: goto L21;
                            case 34154436: goto L22;
                            case 34154440: goto L23;
                            case 34154444: goto L24;
                            case 34154448: goto L25;
                            case 34154466: goto L27;
                            case 34154470: goto L28;
                            case 34154474: goto L29;
                            case 34154476: goto L30;
                            case 34154480: goto L31;
                            default:
                                if ((target2 & 4294967294) - 34154214 < 302) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020926E4", 34154320, target2);
                                break;
                        }
                        uint function = ctx.R14;
                        LibRecomp.ARM9.Recomp.IndirectJump(ctx, target2);
                        LibRecomp.ARM9.Recomp.TailJump(ctx, function, _ret);
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~32u) | ((target2 & 1) << 5), 255);
                    return;
                }

            // L9 handles a counter at or below -6 with a byte of 2. It calls FUN_02092678, and the
            // link value returns to L10.
            L9:
                Cycles += FetchCycles(34154304, 2, true);
                Cycles += JumpCycles(34154104, true);
                ctx.R14 = 34154327;
                LibRecomp.ARM9.Recomp.PushActiveCall(34154326);
                FUN_02092678(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34154326)) return; 
            // The result is mapped: 1 → L11 (107), 2 → L12 (108), 3 → L13 (109). Any other value
            // skips the call and goes to L15.
            L10: // ResumePoint
                Cycles += FetchCycles(34154304, 2, true);
                { uint tmp = ctx.R0; uint tmp2 = 1; uint tmp3 = tmp - tmp2; ctx.Z = tmp3 == (uint)0; ctx.C = tmp >= tmp2; ctx.V = (((tmp) ^ (tmp2)) & ((tmp) ^ (tmp3))) >> 31 != 0; }
                if (ctx.Z == true)
                {
                    Cycles += JumpCycles(34154340, true);
                }
                else
                {
                    Cycles += FetchCycles(34154304, 2, true);
                    { uint tmp = ctx.R0; uint tmp2 = 2; uint tmp3 = tmp - tmp2; ctx.Z = tmp3 == (uint)0; ctx.C = tmp >= tmp2; ctx.V = (((tmp) ^ (tmp2)) & ((tmp) ^ (tmp3))) >> 31 != 0; }
                    if (ctx.Z == true)
                    {
                        Cycles += JumpCycles(34154344, true);
                        goto L12;
                    }
                    Cycles += FetchCycles(34154304, 1, true) + FetchCycles(34154336, 1, true);
                    { uint tmp = ctx.R0; uint tmp2 = 3; uint tmp3 = tmp - tmp2; ctx.Z = tmp3 == (uint)0; ctx.C = tmp >= tmp2; ctx.V = (((tmp) ^ (tmp2)) & ((tmp) ^ (tmp3))) >> 31 != 0; }
                    if (ctx.Z == true)
                    {
                        Cycles += JumpCycles(34154348, true);
                        goto L13;
                    }
                    Cycles += FetchCycles(34154336, 1, true);
                    Cycles += JumpCycles(34154354, true);
                    goto L15;
                }

            L11:
                Cycles += FetchCycles(34154336, 2, true);
                uint imm3 = 107;
                ctx.N = (int)imm3 < (int)0;
                ctx.Z = imm3 == 0;
                ctx.R0 = imm3;
                Cycles += JumpCycles(34154350, true);
                goto L14;
            L12:
                Cycles += FetchCycles(34154336, 2, true);
                uint imm4 = 108;
                ctx.N = (int)imm4 < (int)0;
                ctx.Z = imm4 == 0;
                ctx.R0 = imm4;
                Cycles += JumpCycles(34154350, true);
                goto L14;
            L13:
                Cycles += FetchCycles(34154336, 1, true);
                uint imm5 = 109;
                ctx.N = (int)imm5 < (int)0;
                ctx.Z = imm5 == 0;
                ctx.R0 = imm5;
            // Shared tail of L11 to L13: FUN_02079510 receives the chosen code in R0.
            L14:
                Cycles += FetchCycles(34154336, 2, true);
                Cycles += JumpCycles(34051344, true);
                ctx.R14 = 34154355;
                LibRecomp.ARM9.Recomp.PushActiveCall(34154354);
                FUN_02079510(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34154354)) return; 
            // L15 stores 3 at offset 40, resets the counter to -999 and returns.
            L15: // ResumePoint
                Cycles += 1 + FetchCycles(34154336, 6, true);
                Cycles += ReadWordCycles(34154492);
                ctx.R0 = 35282072;
                uint imm6 = 3;
                ctx.N = (int)imm6 < (int)0;
                ctx.Z = imm6 == 0;
                ctx.R1 = imm6;
                Write32((ctx.R0 + 40), (uint)(ctx.R1));
                Cycles += ReadWordCycles(34154500);
                ctx.R1 = 4294966297;
                Write32((ctx.R0 + 76), (uint)(ctx.R1));
                uint rsp3 = ctx.R13; ctx.R4 = Read32(rsp3); uint target3 = Read32(rsp3 + 4); ctx.R13 = rsp3 + 8; Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(rsp3, 2, false); Cycles += JumpCycles(target3, (target3 & 1) != 0);
                if (((target3 & 4294967294)) != (_ret))
                {
                    switch ((target3 & 4294967294))
                    {
                        case 34154228: goto L0;
                        case 34154254: goto L2;
                        case 34154258: goto L3;
                        case 34154262: goto L4;
                        case 34154264: goto L5;
                        case 34154268: goto L6;
                        case 34154286: goto L7;
                        case 34154304: goto L8;
                        case 34154322: goto L9;
                        case 34154340: goto L11;
                        case 34154344: goto L12;
                        case 34154348: goto L13;
                        case 34154350: goto L14;
                        case 34154354: goto L15;
                        case 34154366: goto L16;
                        case 34154378: goto L17;
                        case 34154406: goto L18;
                        case 34154428: goto L20;
                        case 34154432: goto L21;
                        case 34154436: goto L22;
                        case 34154440: goto L23;
                        case 34154444: goto L24;
                        case 34154448: goto L25;
                        case 34154466: goto L27;
                        case 34154470: goto L28;
                        case 34154474: goto L29;
                        case 34154476: goto L30;
                        case 34154480: goto L31;
                        default:
                            if ((target3 & 4294967294) - 34154214 < 302) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020926E4", 34154364, target3);
                            break;
                    }
                    uint function = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, target3);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, function, _ret);
                }
                ctx.WriteCPSR((ctx.CPSR & ~32u) | ((target3 & 1) << 5), 255);
                return;
            // L16 handles status bytes other than 1 and 2. It reads the signed byte at base + 2
            // (R1 is still the base) and branches: greater than 1 → L17, exactly 1 → L18, below 1
            // (negatives included) → L25.
            L16:
                Cycles += FetchCycles(34154336, 1, true) + FetchCycles(34154368, 3, true);
                ctx.R0 = 2;
                // The byte is sign-extended, so 0xFF reads as -1 and takes L25.
                ctx.R0 = (uint)((sbyte)(Read8(ctx.R1 + ctx.R0)));
                { uint tmp = ctx.R0; uint tmp2 = 1; uint tmp3 = tmp - tmp2; ctx.N = (int)tmp3 < (int)0; ctx.Z = tmp3 == (uint)0; ctx.C = tmp >= tmp2; ctx.V = (((tmp) ^ (tmp2)) & ((tmp) ^ (tmp3))) >> 31 != 0; }
                // !Z && N==V is the signed greater-than test.
                if (ctx.Z != true && ctx.N == ctx.V)
                {
                    Cycles += JumpCycles(34154378, true);
                }
                else
                {
                    Cycles += FetchCycles(34154368, 1, true);
                    if (ctx.Z == true)
                    {
                        Cycles += JumpCycles(34154406, true);
                        goto L18;
                    }
                    Cycles += FetchCycles(34154368, 1, true);
                    Cycles += JumpCycles(34154448, true);
                    goto L25;
                }

            // L17 indexes a byte table with values 17 to 26. It subtracts 17, and any result that
            // is unsigned-higher than 9 goes to L25. Example: 5 - 17 wraps to 4294967284 and goes
            // to L25, while 20 gives index 3.
            L17:
                Cycles += FetchCycles(34154368, 3, true);
                ctx.R0 = ctx.R0 - 17;
                { uint tmp = ctx.R0; uint tmp2 = 9; uint tmp3 = tmp - tmp2; ctx.N = (int)tmp3 < (int)0; ctx.Z = tmp3 == (uint)0; ctx.C = tmp >= tmp2; ctx.V = (((tmp) ^ (tmp2)) & ((tmp) ^ (tmp3))) >> 31 != 0; }
                // C && !Z is the unsigned higher-than test.
                if (ctx.C == true && ctx.Z != true)
                {
                    Cycles += JumpCycles(34154448, true);
                    goto L25;
                }
                Cycles += FetchCycles(34154368, 6, true);
                uint lhs = ctx.R0;
                uint rhs = 0;
                // Adding zero leaves R0 unchanged; only V is updated.
                uint sum = lhs + rhs;
                ctx.V = (((lhs) ^ (sum)) & ((rhs) ^ (sum))) >> 31 != 0;
                ctx.R0 = sum;
                // The table byte at 34154390 + index + 6 lies inside this routine's own address
                // range. It is added to 34154398 to form the branch target.
                ctx.R0 = ctx.R0 + 34154390;
                ctx.R0 = Read8(ctx.R0 + 6);
                ctx.R0 = ctx.R0 << 16;
                // The << 16 and arithmetic >> 16 pair sign-extends from bit 15. A zero-extended
                // byte has bit 15 clear, so the value stays between 0 and 255 and C ends up false.
                uint half = (uint)(((int)ctx.R0) >> 16);
                ctx.N = (int)half < (int)0;
                ctx.Z = half == 0;
                ctx.C = (ctx.R0 & 32768) != 0;
                ctx.R0 = half;
                uint _tailTarget = 34154398 + ctx.R0;
                Cycles += JumpCycles(_tailTarget, true);
                // Only targets L21 to L25 are accepted; any other computed target throws
                // SwitchError instead of continuing.
                switch ((_tailTarget & 4294967294))
                {
                    case 34154432: goto L21;
                    case 34154436: goto L22;
                    case 34154440: goto L23;
                    case 34154444: goto L24;
                    case 34154448: goto L25;
                    default: throw LibRecomp.ARM9.Recomp.SwitchError("FUN_020926E4", 34154394, _tailTarget);
                }
            // L18 runs when the byte at base + 2 is exactly 1. R4 switches to the block at
            // 35256308, and the signed byte at its offset 4 is passed to FUN_020794F8.
            L18:
                Cycles += FetchCycles(34154400, 5, true);
                Cycles += ReadWordCycles(34154508);
                ctx.R4 = 35256308;
                uint imm7 = 4;
                ctx.N = (int)imm7 < (int)0;
                ctx.Z = imm7 == 0;
                ctx.R0 = imm7;
                ctx.R0 = (uint)((sbyte)(Read8(ctx.R4 + ctx.R0)));
                Cycles += JumpCycles(34051320, true);
                ctx.R14 = 34154417;
                LibRecomp.ARM9.Recomp.PushActiveCall(34154416);
                FUN_020794F8(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34154416)) return; 
            // The signed byte at R4 + 5, read through R4 as it stands after the call, is compared
            // with 5 - 6 = -1. If they are equal, control goes to L27 (101); otherwise it falls
            // into L20 (213).
            L19: // ResumePoint
                Cycles += FetchCycles(34154400, 5, true);
                ctx.R0 = 5;
                ctx.R1 = (uint)((sbyte)(Read8(ctx.R4 + ctx.R0)));
                ctx.R0 = ctx.R0 - 6;
                { uint tmp = ctx.R1; uint tmp2 = ctx.R0; uint tmp3 = tmp - tmp2; ctx.Z = tmp3 == (uint)0; ctx.C = tmp >= tmp2; ctx.V = (((tmp) ^ (tmp2)) & ((tmp) ^ (tmp3))) >> 31 != 0; }
                if (ctx.Z != true)
                {
                    Cycles += JumpCycles(34154428, true);
                }
                else
                {
                    Cycles += FetchCycles(34154400, 1, true);
                    Cycles += JumpCycles(34154466, true);
                    goto L27;
                }

            L20:
                Cycles += FetchCycles(34154400, 2, true);
                uint imm8 = 213;
                ctx.N = (int)imm8 < (int)0;
                ctx.Z = imm8 == 0;
                ctx.R0 = imm8;
                Cycles += JumpCycles(34154476, true);
                goto L30;
            // Unlike the other cases, this load of 369 leaves N and Z untouched.
            L21:
                Cycles += FetchCycles(34154432, 2, true);
                Cycles += ReadWordCycles(34154512);
                ctx.R0 = 369;
                Cycles += JumpCycles(34154476, true);
                goto L30;
            // L21 to L24 are the table targets. Each sets one code in R0 and joins L30.
            L22:
                Cycles += FetchCycles(34154432, 2, true);
                uint imm9 = 1;
                ctx.N = (int)imm9 < (int)0;
                ctx.Z = imm9 == 0;
                ctx.R0 = imm9;
                Cycles += JumpCycles(34154476, true);
                goto L30;
            L23:
                Cycles += FetchCycles(34154432, 2, true);
                uint imm10 = 75;
                ctx.N = (int)imm10 < (int)0;
                ctx.Z = imm10 == 0;
                ctx.R0 = imm10;
                Cycles += JumpCycles(34154476, true);
                goto L30;
            L24:
                Cycles += FetchCycles(34154432, 2, true);
                uint imm11 = 76;
                ctx.N = (int)imm11 < (int)0;
                ctx.Z = imm11 == 0;
                ctx.R0 = imm11;
                Cycles += JumpCycles(34154476, true);
                goto L30;
            // L25 is reached when the byte at base + 2 is below 1, when it is above 1 but outside
            // 17 to 26, or when a table entry resolves here. It calls FUN_02092678, and the link
            // value returns to L26.
            L25:
                Cycles += FetchCycles(34154432, 2, true);
                Cycles += JumpCycles(34154104, true);
                ctx.R14 = 34154453;
                LibRecomp.ARM9.Recomp.PushActiveCall(34154452);
                FUN_02092678(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34154452)) return; 
            // The result is mapped: 1 → L27 (101), 2 → L28 (102), 3 → L29 (103). Any other value
            // skips the call and goes to L31.
            L26: // ResumePoint
                Cycles += FetchCycles(34154432, 2, true);
                { uint tmp = ctx.R0; uint tmp2 = 1; uint tmp3 = tmp - tmp2; ctx.Z = tmp3 == (uint)0; ctx.C = tmp >= tmp2; ctx.V = (((tmp) ^ (tmp2)) & ((tmp) ^ (tmp3))) >> 31 != 0; }
                if (ctx.Z == true)
                {
                    Cycles += JumpCycles(34154466, true);
                }
                else
                {
                    Cycles += FetchCycles(34154432, 2, true);
                    { uint tmp = ctx.R0; uint tmp2 = 2; uint tmp3 = tmp - tmp2; ctx.Z = tmp3 == (uint)0; ctx.C = tmp >= tmp2; ctx.V = (((tmp) ^ (tmp2)) & ((tmp) ^ (tmp3))) >> 31 != 0; }
                    if (ctx.Z == true)
                    {
                        Cycles += JumpCycles(34154470, true);
                        goto L28;
                    }
                    Cycles += FetchCycles(34154432, 2, true);
                    { uint tmp = ctx.R0; uint tmp2 = 3; uint tmp3 = tmp - tmp2; ctx.Z = tmp3 == (uint)0; ctx.C = tmp >= tmp2; ctx.V = (((tmp) ^ (tmp2)) & ((tmp) ^ (tmp3))) >> 31 != 0; }
                    if (ctx.Z == true)
                    {
                        Cycles += JumpCycles(34154474, true);
                        goto L29;
                    }
                    Cycles += FetchCycles(34154464, 1, true);
                    Cycles += JumpCycles(34154480, true);
                    goto L31;
                }

            // L27 is also the target from L19 when the byte at R4 + 5 is -1.
            L27:
                Cycles += FetchCycles(34154464, 2, true);
                uint imm12 = 101;
                ctx.N = (int)imm12 < (int)0;
                ctx.Z = imm12 == 0;
                ctx.R0 = imm12;
                Cycles += JumpCycles(34154476, true);
                goto L30;
            L28:
                Cycles += FetchCycles(34154464, 2, true);
                uint imm13 = 102;
                ctx.N = (int)imm13 < (int)0;
                ctx.Z = imm13 == 0;
                ctx.R0 = imm13;
                Cycles += JumpCycles(34154476, true);
                goto L30;
            L29:
                Cycles += FetchCycles(34154464, 1, true);
                uint imm14 = 103;
                ctx.N = (int)imm14 < (int)0;
                ctx.Z = imm14 == 0;
                ctx.R0 = imm14;
            // L30 is the join point for L20 to L24 and L27 to L29. FUN_02079510 receives the code
            // in R0, and L29 runs into it without a branch.
            L30:
                Cycles += FetchCycles(34154464, 2, true);
                Cycles += JumpCycles(34051344, true);
                ctx.R14 = 34154481;
                LibRecomp.ARM9.Recomp.PushActiveCall(34154480);
                FUN_02079510(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34154480)) return; 
            // L31 stores 2 at offset 40 and resets the counter to -999. Offset 40 therefore ends
            // at 4, 3 or 2, depending on which of the three paths reached its end.
            L31: // ResumePoint
                Cycles += 1 + FetchCycles(34154464, 6, true);
                Cycles += ReadWordCycles(34154492);
                ctx.R0 = 35282072;
                uint imm15 = 2;
                ctx.N = (int)imm15 < (int)0;
                ctx.Z = imm15 == 0;
                ctx.R1 = imm15;
                Write32((ctx.R0 + 40), (uint)(ctx.R1));
                Cycles += ReadWordCycles(34154500);
                ctx.R1 = 4294966297;
                Write32((ctx.R0 + 76), (uint)(ctx.R1));
                // This epilogue pops the same two words as the others.
                uint rsp4 = ctx.R13; ctx.R4 = Read32(rsp4); uint tmp4 = Read32(rsp4 + 4); ctx.R13 = rsp4 + 8; Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(rsp4, 2, false); Cycles += JumpCycles(tmp4, (tmp4 & 1) != 0);
                if (((tmp4 & 4294967294)) != (_ret))
                {
                    switch ((tmp4 & 4294967294))
                    {
                        case 34154228: goto L0;
                        case 34154254: goto L2;
                        case 34154258: goto L3;
                        case 34154262: goto L4;
                        case 34154264: goto L5;
                        case 34154268: goto L6;
                        case 34154286: goto L7;
                        case 34154304: goto L8;
                        case 34154322: goto L9;
                        case 34154340: goto L11;
                        case 34154344: goto L12;
                        case 34154348: goto L13;
                        case 34154350: goto L14;
                        case 34154354: goto L15;
                        case 34154366: goto L16;
                        case 34154378: goto L17;
                        case 34154406: goto L18;
                        case 34154428: goto L20;
                        case 34154432: goto L21;
                        case 34154436: goto L22;
                        case 34154440: goto L23;
                        case 34154444: goto L24;
                        case 34154448: goto L25;
                        case 34154466: goto L27;
                        case 34154470: goto L28;
                        case 34154474: goto L29;
                        case 34154476: goto L30;
                        case 34154480: goto L31;
                        default:
                            // The range test works as at the first exit; this site reports its own
                            // location.
                            if ((tmp4 & 4294967294) - 34154214 < 302) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020926E4", 34154490, tmp4);
                            break;
                    }
                    uint function = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, tmp4);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, function, _ret);
                }
                // State bit and return, as at the other exits.
                ctx.WriteCPSR((ctx.CPSR & ~32u) | ((tmp4 & 1) << 5), 255);
                return;
            }
        }
    }
}
