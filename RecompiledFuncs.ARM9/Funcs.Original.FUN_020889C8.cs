/*
 * Computes a 16-bit value in R0 from an index in R0 and a selector in R1, using byte and halfword
 * fields of 176-byte records at 35282664 + 176 * index. Selectors 0 to 3 pick one of four paths
 * through a halfword offset table; any larger selector is returned unchanged. Each path multiplies
 * record fields, passes the product with 100 in R1 to FUN_020185E8, and keeps the low 16 bits of
 * the result; some paths chain further calls. All register state lives in ctx, and the cycle
 * counter in Scheduler is advanced as blocks run. A pending resume can enter at any listed label
 * and skip the prologue.
 */
using LibRecomp;
using static NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes the index in ctx.R0 and the selector in ctx.R1 and leaves the result in ctx.R0. R4
        /// to R6 and R14 are saved on the stack and restored before returning.
        /// </summary>
        public static void FUN_020889C8(RecompContext ctx)
        {
            global::LibRecomp.ARM9.Recomp.NoteEntry(34113992u);
            // The caller's return address with bit 0 cleared. The epilogue compares the popped
            // address with it to take the plain return path instead of the label dispatch.
            uint _34114222 = (ctx.R14 & 4294967294u);
            // When a resume is pending, control jumps straight to the matching label with
            // registers already in ctx. The list includes the label after each of the five
            // FUN_020185E8 calls, so a resumed run continues right after the call it left from.
            if (global::LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (global::LibRecomp.ARM9.Recomp.TakePendingResume(34114020u))
                {
                    goto L_02088a04;
                }
                if (global::LibRecomp.ARM9.Recomp.TakePendingResume(34114048u))
                {
                    goto L_02088a20;
                }
                if (global::LibRecomp.ARM9.Recomp.TakePendingResume(34114078u))
                {
                    goto L_02088a3e;
                }
                if (global::LibRecomp.ARM9.Recomp.TakePendingResume(34114090u))
                {
                    goto L_02088a4a;
                }
                if (global::LibRecomp.ARM9.Recomp.TakePendingResume(34114108u))
                {
                    goto L_02088a6a;
                }
                if (global::LibRecomp.ARM9.Recomp.TakePendingResume(34114112u))
                {
                    goto L_02088a70;
                }
                if (global::LibRecomp.ARM9.Recomp.TakePendingResume(34114120u))
                {
                    goto L_02088a78;
                }
                if (global::LibRecomp.ARM9.Recomp.TakePendingResume(34114152u))
                {
                    goto L_02088a90;
                }
                if (global::LibRecomp.ARM9.Recomp.TakePendingResume(34114166u))
                {
                    goto L_02088a98;
                }
                if (global::LibRecomp.ARM9.Recomp.TakePendingResume(34114198u))
                {
                    goto L_02088ab0;
                }
                if (global::LibRecomp.ARM9.Recomp.TakePendingResume(34114210u))
                {
                    goto L_02088ac8;
                }
                if (global::LibRecomp.ARM9.Recomp.TakePendingResume(34114214u))
                {
                    goto L_02088acc;
                }
                if (global::LibRecomp.ARM9.Recomp.TakePendingResume(34114218u))
                {
                    goto L_02088ad4;
                }
                if (global::LibRecomp.ARM9.Recomp.TakePendingResume(34114222u))
                {
                    goto L_02088adc;
                }
            }
            global::NTRModern.ARM9.Scheduler.Cycles += FetchCycles(34113984u, 4, true);
            global::LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34113992u);
            // Pending scheduler events run before the body once the cycle count reaches NextEvent.
            // This check is repeated at the top of the three-pass loop.
            if (global::NTRModern.ARM9.Scheduler.Cycles >= global::NTRModern.ARM9.Scheduler.NextEvent)
            {
                global::LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34113992u);
            }
            // Pushes R4, R5, R6 and R14 as four words, lowest address first, and lowers R13 by 16.
            // The epilogue pops them in the same order.
            uint r13_4 = ctx.R13;
            uint _34114112 = r13_4 - 16u;
            Write32(_34114112, ctx.R4);
            Write32((_34114112 + 4u), ctx.R5);
            Write32((_34114112 + 8u), ctx.R6);
            Write32((_34114112 + 12u), ctx.R14);
            global::NTRModern.ARM9.Scheduler.Cycles -= SequentialSaving(_34114112, 4, true);
            ctx.R13 = (r13_4 - 16u);
            // R2 keeps the selector for the whole body. It picks the jump-table entry and also the
            // byte offset inside the record.
            ctx.R2 = ctx.R1;
            uint r3_11 = ctx.R2;
            uint _34114096 = 3u;
            uint _34113996 = (r3_11 - _34114096);
            ctx.Z = (_34113996 == 0u);
            ctx.C = (r3_11 >= _34114096);
            // C set and Z clear means R2 > 3 unsigned. For example, selector 5 or 0xFFFFFFFF skips
            // straight to the epilogue, and R1, still the selector, becomes the result. Selector 3
            // sets Z and uses the table.
            if (ctx.C && !ctx.Z)
            {
                global::NTRModern.ARM9.Scheduler.Cycles += JumpCycles(34114222u, true);
                goto L_02088adc;
            }
            global::NTRModern.ARM9.Scheduler.Cycles += FetchCycles(34113984u, 6, true);
            // The table entry address is 34114012 + 2 * selector. For selector 2 the halfword is
            // read at 34114016.
            ctx.R3 = (ctx.R2 + ctx.R2);
            ctx.R3 = (ctx.R3 + 34114006u);
            ctx.R3 = Halfword(ctx.R3 + 6u);
            ctx.R3 = (ctx.R3 << 16);
            // Shifting left 16 and then arithmetic right 16 sign-extends the halfword. For
            // example, 0xFFFE becomes -2, so the target becomes 34114012.
            ctx.R3 = (uint)((int)ctx.R3 >> 16);
            uint _34113995 = (34114014u + ctx.R3);
            global::NTRModern.ARM9.Scheduler.Cycles += JumpCycles(_34113995, true);
            // Only four targets are accepted. Any other computed address throws SwitchError
            // instead of running code.
            switch (_34113995 & (4294967294u))
            {
            case 34114020:
            {
                goto L_02088a04;
            }
            case 34114048:
            {
                goto L_02088a20;
            }
            case 34114120:
            {
                goto L_02088a78;
            }
            case 34114166:
            {
                goto L_02088a98;
            }
            default:
            {
                throw global::LibRecomp.ARM9.Recomp.SwitchError("FUN_020889C8", 34114010u, _34113995);
            }
            }
            L_02088a04:
            global::NTRModern.ARM9.Scheduler.Cycles += FetchCycles(34114016u, 14, true);
            // The first path reads the halfword at record offset 74 and the byte at record offset
            // 29 + selector, then multiplies the halfword by 10 * byte + 100.
            ctx.R3 = ctx.R0;
            ctx.R1 = 176u;
            global::NTRModern.ARM9.Scheduler.Cycles += ReadWordCycles(34114228u);
            ctx.R0 = 35282738u;
            // The index is scaled by the 176-byte record stride. For example, index 2 gives 352,
            // so the halfword is read at 35282738 + 352.
            uint _34113994 = (ctx.R1 * ctx.R3);
            ctx.R3 = _34113994;
            ctx.R1 = Halfword(ctx.R0 + ctx.R3);
            global::NTRModern.ARM9.Scheduler.Cycles += ReadWordCycles(34114232u);
            ctx.R0 = 35282693u;
            ctx.R0 = (ctx.R0 + ctx.R3);
            ctx.R2 = Read8(ctx.R2 + ctx.R0);
            ctx.R0 = 10u;
            // Byte times 10 plus 100. For example, byte 3 gives 130.
            uint _34113993 = (ctx.R2 * ctx.R0);
            ctx.R0 = _34113993;
            uint _34113477 = ctx.R0;
            uint _34113478 = 100u;
            uint _34113479 = _34113477 + _34113478;
            ctx.C = (_34113479 < _34113477);
            ctx.V = (int)((_34113477 ^ _34113479) & (_34113478 ^ _34113479)) < 0;
            ctx.R0 = _34113479;
            uint _34113992 = (ctx.R1 * ctx.R0);
            ctx.R0 = _34113992;
            uint _34113991 = 100u;
            ctx.N = (int)_34113991 < 0;
            ctx.Z = (_34113991 == 0u);
            // R1 = 100 is the second argument for FUN_020185E8. This path then goes directly to
            // the shared call at L_02088acc.
            ctx.R1 = _34113991;
            global::NTRModern.ARM9.Scheduler.Cycles += JumpCycles(34114214u, true);
            goto L_02088acc;
            L_02088a20:
            global::NTRModern.ARM9.Scheduler.Cycles += FetchCycles(34114048u, 15, true);
            // The second path saves the scaled record offset in R5, which later becomes the record
            // base for the loop below. It reads the halfword at offset 76.
            ctx.R5 = ctx.R0;
            ctx.R1 = 176u;
            global::NTRModern.ARM9.Scheduler.Cycles += ReadWordCycles(34114236u);
            ctx.R0 = 35282740u;
            uint _34113990 = (ctx.R1 * ctx.R5);
            ctx.R5 = _34113990;
            ctx.R1 = Halfword(ctx.R0 + ctx.R5);
            global::NTRModern.ARM9.Scheduler.Cycles += ReadWordCycles(34114232u);
            ctx.R0 = 35282693u;
            ctx.R0 = (ctx.R0 + ctx.R5);
            ctx.R2 = Read8(ctx.R2 + ctx.R0);
            // (byte << 2) + byte is byte * 5, so byte 4 gives 20 + 100 = 120 as the multiplier.
            ctx.R0 = (ctx.R2 << 2);
            ctx.R0 = (ctx.R2 + ctx.R0);
            uint _34113489 = ctx.R0;
            uint _34113490 = 100u;
            uint _34113491 = _34113489 + _34113490;
            ctx.C = (_34113491 < _34113489);
            ctx.V = (int)((_34113489 ^ _34113491) & (_34113490 ^ _34113491)) < 0;
            ctx.R0 = _34113491;
            uint _34113988 = (ctx.R1 * ctx.R0);
            ctx.R0 = _34113988;
            uint _34113987 = 100u;
            ctx.N = (int)_34113987 < 0;
            ctx.Z = (_34113987 == 0u);
            ctx.R1 = _34113987;
            global::NTRModern.ARM9.Scheduler.Cycles += JumpCycles(33654248u, false);
            // The return address is odd, with bit 0 set, so the callee returns in Thumb state.
            ctx.R14 = 34114079u;
            global::LibRecomp.ARM9.Recomp.PushActiveCall(34114078u);
            Funcs.FUN_020185E8(ctx);
            global::LibRecomp.ARM9.Recomp.PopActiveCall();
            // If the call is unwinding and cannot resume here, this method returns at once without
            // running its epilogue.
            if (global::LibRecomp.ARM9.Recomp.IsUnwinding && !global::LibRecomp.ARM9.Recomp.TryResumeAt(34114078u))
            {
                return;
            }
            L_02088a3e:
            global::NTRModern.ARM9.Scheduler.Cycles += FetchCycles(34114048u, 1, true) + FetchCycles(34114080u, 5, true);
            // The left shift by 16 and then the logical right shift by 16 keep only the low 16
            // bits. For example, 0x12345 becomes 0x2345.
            ctx.R0 = (ctx.R0 << 16);
            ctx.R1 = (ctx.R0 >> 16);
            global::NTRModern.ARM9.Scheduler.Cycles += ReadWordCycles(34114240u);
            ctx.R0 = 35282664u;
            ctx.R4 = 0u;
            // R5 becomes the record base 35282664 + 176 * index. R4 counts passes, and R6 keeps
            // 100 for each loop call.
            ctx.R5 = (ctx.R0 + ctx.R5);
            ctx.R6 = 100u;
            L_02088a4a:
            global::NTRModern.ARM9.Scheduler.Cycles += FetchCycles(34114080u, 5, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34114090u);
            if (global::NTRModern.ARM9.Scheduler.Cycles >= global::NTRModern.ARM9.Scheduler.NextEvent)
            {
                global::LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34114090u);
            }
            ctx.R0 = (ctx.R4 << 1);
            ctx.R0 = (ctx.R5 + ctx.R0);
            ctx.R0 = Halfword(ctx.R0 + 34u);
            uint r0_43 = ctx.R0;
            ctx.Z = (r0_43 == 0u);
            // A zero halfword skips the call for that pass, so the running value in R1 carries
            // over unchanged.
            if (ctx.Z)
            {
                global::NTRModern.ARM9.Scheduler.Cycles += JumpCycles(34114112u, true);
                goto L_02088a70;
            }
            global::NTRModern.ARM9.Scheduler.Cycles += FetchCycles(34114080u, 4, true);
            // The running 16-bit value is multiplied by the field, and the product is passed with
            // 100. The low 16 bits of the result become the new running value.
            uint _34114110 = (ctx.R1 * ctx.R0);
            ctx.R0 = _34114110;
            uint r6_2 = ctx.R6;
            uint _34114108 = 0u;
            uint r1_20 = (r6_2 + _34114108);
            ctx.N = (int)r1_20 < 0;
            ctx.Z = (r1_20 == 0u);
            ctx.C = (r1_20 < r6_2);
            ctx.V = (int)((r6_2 ^ r1_20) & (_34114108 ^ r1_20)) < 0;
            ctx.R1 = r1_20;
            global::NTRModern.ARM9.Scheduler.Cycles += JumpCycles(33654248u, false);
            ctx.R14 = 34114109u;
            global::LibRecomp.ARM9.Recomp.PushActiveCall(34114108u);
            Funcs.FUN_020185E8(ctx);
            global::LibRecomp.ARM9.Recomp.PopActiveCall();
            if (global::LibRecomp.ARM9.Recomp.IsUnwinding && !global::LibRecomp.ARM9.Recomp.TryResumeAt(34114108u))
            {
                return;
            }
            L_02088a6a:
            global::NTRModern.ARM9.Scheduler.Cycles += FetchCycles(34114080u, 2, true);
            ctx.R0 = (ctx.R0 << 16);
            ctx.R1 = (ctx.R0 >> 16);
            L_02088a70:
            global::NTRModern.ARM9.Scheduler.Cycles += FetchCycles(34114112u, 3, true);
            ctx.R4 = (ctx.R4 + 1u);
            uint r4_24 = ctx.R4;
            uint _34114091 = 3u;
            uint _34113980 = (r4_24 - _34114091);
            ctx.N = (int)_34113980 < 0;
            ctx.V = (int)((r4_24 ^ _34114091) & (r4_24 ^ _34113980)) < 0;
            // N != V after R4 - 3 is a signed less-than test, so the loop repeats while R4 < 3.
            if (ctx.N != ctx.V)
            {
                global::NTRModern.ARM9.Scheduler.Cycles += JumpCycles(34114090u, true);
                goto L_02088a4a;
            }
            global::NTRModern.ARM9.Scheduler.Cycles += FetchCycles(34114112u, 1, true);
            global::NTRModern.ARM9.Scheduler.Cycles += JumpCycles(34114222u, true);
            // After three passes the running value in R1 is returned.
            goto L_02088adc;
            L_02088a78:
            global::NTRModern.ARM9.Scheduler.Cycles += FetchCycles(34114112u, 12, true) + FetchCycles(34114144u, 4, true);
            // The third path reads the halfword at offset 78 and uses byte * 5 + 100. R5 = 100 is
            // kept for the optional second call at L_02088ac8.
            ctx.R4 = ctx.R0;
            ctx.R1 = 176u;
            global::NTRModern.ARM9.Scheduler.Cycles += ReadWordCycles(34114244u);
            ctx.R0 = 35282742u;
            uint _34113985 = (ctx.R1 * ctx.R4);
            ctx.R4 = _34113985;
            ctx.R1 = Halfword(ctx.R0 + ctx.R4);
            global::NTRModern.ARM9.Scheduler.Cycles += ReadWordCycles(34114232u);
            ctx.R0 = 35282693u;
            ctx.R5 = 100u;
            ctx.R0 = (ctx.R0 + ctx.R4);
            ctx.R2 = Read8(ctx.R2 + ctx.R0);
            ctx.R0 = (ctx.R2 << 2);
            ctx.R0 = (ctx.R2 + ctx.R0);
            uint _34113509 = ctx.R0;
            uint _34113510 = 100u;
            uint _34113511 = _34113509 + _34113510;
            ctx.C = (_34113511 < _34113509);
            ctx.V = (int)((_34113509 ^ _34113511) & (_34113510 ^ _34113511)) < 0;
            ctx.R0 = _34113511;
            uint _34113530 = (ctx.R1 * ctx.R0);
            ctx.R0 = _34113530;
            uint _34113529 = 100u;
            ctx.N = (int)_34113529 < 0;
            ctx.Z = (_34113529 == 0u);
            ctx.R1 = _34113529;
            global::NTRModern.ARM9.Scheduler.Cycles += JumpCycles(33654248u, false);
            ctx.R14 = 34114153u;
            global::LibRecomp.ARM9.Recomp.PushActiveCall(34114152u);
            Funcs.FUN_020185E8(ctx);
            global::LibRecomp.ARM9.Recomp.PopActiveCall();
            if (global::LibRecomp.ARM9.Recomp.IsUnwinding && !global::LibRecomp.ARM9.Recomp.TryResumeAt(34114152u))
            {
                return;
            }
            L_02088a90:
            global::NTRModern.ARM9.Scheduler.Cycles += FetchCycles(34114144u, 6, true);
            ctx.R0 = (ctx.R0 << 16);
            ctx.R1 = (ctx.R0 >> 16);
            global::NTRModern.ARM9.Scheduler.Cycles += ReadWordCycles(34114248u);
            ctx.R0 = 35282698u;
            // This reads the halfword at record offset 34. If it is zero, the first call's 16-bit
            // result is returned. Otherwise it multiplies that result in a second call.
            ctx.R0 = Halfword(ctx.R0 + ctx.R4);
            uint r0_62 = ctx.R0;
            ctx.Z = (r0_62 == 0u);
            if (ctx.Z)
            {
                global::NTRModern.ARM9.Scheduler.Cycles += JumpCycles(34114222u, true);
                goto L_02088adc;
            }
            global::NTRModern.ARM9.Scheduler.Cycles += FetchCycles(34114144u, 1, true);
            global::NTRModern.ARM9.Scheduler.Cycles += JumpCycles(34114210u, true);
            goto L_02088ac8;
            L_02088a98:
            global::NTRModern.ARM9.Scheduler.Cycles += FetchCycles(34114144u, 5, true) + FetchCycles(34114176u, 11, true);
            // The fourth path matches the third except that the first halfword comes from record
            // offset 84.
            ctx.R4 = ctx.R0;
            ctx.R1 = 176u;
            global::NTRModern.ARM9.Scheduler.Cycles += ReadWordCycles(34114252u);
            ctx.R0 = 35282748u;
            uint _34113963 = (ctx.R1 * ctx.R4);
            ctx.R4 = _34113963;
            ctx.R1 = Halfword(ctx.R0 + ctx.R4);
            global::NTRModern.ARM9.Scheduler.Cycles += ReadWordCycles(34114232u);
            ctx.R0 = 35282693u;
            ctx.R5 = 100u;
            ctx.R0 = (ctx.R0 + ctx.R4);
            ctx.R2 = Read8(ctx.R2 + ctx.R0);
            ctx.R0 = (ctx.R2 << 2);
            ctx.R0 = (ctx.R2 + ctx.R0);
            uint _34113548 = ctx.R0;
            uint _34113549 = 100u;
            uint _34113550 = _34113548 + _34113549;
            ctx.C = (_34113550 < _34113548);
            ctx.V = (int)((_34113548 ^ _34113550) & (_34113549 ^ _34113550)) < 0;
            ctx.R0 = _34113550;
            uint _34113962 = (ctx.R1 * ctx.R0);
            ctx.R0 = _34113962;
            uint _34113961 = 100u;
            ctx.N = (int)_34113961 < 0;
            ctx.Z = (_34113961 == 0u);
            ctx.R1 = _34113961;
            global::NTRModern.ARM9.Scheduler.Cycles += JumpCycles(33654248u, false);
            ctx.R14 = 34114199u;
            global::LibRecomp.ARM9.Recomp.PushActiveCall(34114198u);
            Funcs.FUN_020185E8(ctx);
            global::LibRecomp.ARM9.Recomp.PopActiveCall();
            if (global::LibRecomp.ARM9.Recomp.IsUnwinding && !global::LibRecomp.ARM9.Recomp.TryResumeAt(34114198u))
            {
                return;
            }
            L_02088ab0:
            global::NTRModern.ARM9.Scheduler.Cycles += FetchCycles(34114176u, 5, true) + FetchCycles(34114208u, 1, true);
            ctx.R0 = (ctx.R0 << 16);
            ctx.R1 = (ctx.R0 >> 16);
            global::NTRModern.ARM9.Scheduler.Cycles += ReadWordCycles(34114248u);
            ctx.R0 = 35282698u;
            ctx.R0 = Halfword(ctx.R0 + ctx.R4);
            uint r0_83 = ctx.R0;
            ctx.Z = (r0_83 == 0u);
            if (ctx.Z)
            {
                global::NTRModern.ARM9.Scheduler.Cycles += JumpCycles(34114222u, true);
                goto L_02088adc;
            }
            L_02088ac8:
            global::NTRModern.ARM9.Scheduler.Cycles += FetchCycles(34114208u, 2, true);
            // The 16-bit running value in R1 is multiplied by the field in R0. R5 supplies the 100
            // for the call that follows.
            uint _34114207 = (ctx.R1 * ctx.R0);
            ctx.R0 = _34114207;
            uint r5_11 = ctx.R5;
            uint _34114205 = 0u;
            uint r1_31 = (r5_11 + _34114205);
            ctx.N = (int)r1_31 < 0;
            ctx.Z = (r1_31 == 0u);
            ctx.C = (r1_31 < r5_11);
            ctx.V = (int)((r5_11 ^ r1_31) & (_34114205 ^ r1_31)) < 0;
            ctx.R1 = r1_31;
            L_02088acc:
            global::NTRModern.ARM9.Scheduler.Cycles += FetchCycles(34114208u, 2, true);
            global::NTRModern.ARM9.Scheduler.Cycles += JumpCycles(33654248u, false);
            ctx.R14 = 34114219u;
            global::LibRecomp.ARM9.Recomp.PushActiveCall(34114218u);
            Funcs.FUN_020185E8(ctx);
            global::LibRecomp.ARM9.Recomp.PopActiveCall();
            if (global::LibRecomp.ARM9.Recomp.IsUnwinding && !global::LibRecomp.ARM9.Recomp.TryResumeAt(34114218u))
            {
                return;
            }
            L_02088ad4:
            global::NTRModern.ARM9.Scheduler.Cycles += FetchCycles(34114208u, 2, true);
            // The low 16 bits of the last call's result go into R1, which the epilogue copies into
            // R0.
            ctx.R0 = (ctx.R0 << 16);
            ctx.R1 = (ctx.R0 >> 16);
            L_02088adc:
            uint _34114010;
            // The loop runs again only when the popped return address equals this epilogue's own
            // label. All other outcomes leave the loop or jump to a label.
            while (true)
            {
                global::NTRModern.ARM9.Scheduler.Cycles += (1 + FetchCycles(34114208u, 2, true));
                // The result is returned in R0 by copying R1. This holds for every path, including
                // the out-of-range selector case.
                uint r0_93 = ctx.R1;
                uint _34113534 = 0u;
                uint _34113472 = (r0_93 + _34113534);
                ctx.N = (int)_34113472 < 0;
                ctx.Z = (_34113472 == 0u);
                ctx.C = (_34113472 < r0_93);
                ctx.V = (int)((r0_93 ^ _34113472) & (_34113534 ^ _34113472)) < 0;
                ctx.R0 = _34113472;
                // Pops the registers saved by the prologue, including the return address, and
                // raises R13 by 16.
                uint r13_20 = ctx.R13;
                uint _34113473 = r13_20;
                ctx.R4 = Read32(_34113473);
                ctx.R5 = Read32((_34113473 + 4u));
                ctx.R6 = Read32((_34113473 + 8u));
                _34114010 = Read32((_34113473 + 12u));
                global::NTRModern.ARM9.Scheduler.Cycles -= SequentialSaving(_34113473, 4, false);
                ctx.R13 = (r13_20 + 16u);
                global::NTRModern.ARM9.Scheduler.Cycles += JumpCycles(_34114010, ((_34114010 & 1u) != 0u));
                // A popped address equal to the entry return address, with bit 0 ignored, takes
                // the normal return.
                if (((_34114010 & (4294967294u)) == _34114222))
                {
                    goto L_02088b14;
                }
                // A popped address that equals one of this method's labels continues inside the
                // method at that label.
                switch (_34114010 & (4294967294u))
                {
                case 34114020:
                {
                    goto L_02088a04;
                }
                case 34114048:
                {
                    goto L_02088a20;
                }
                case 34114090:
                {
                    goto L_02088a4a;
                }
                case 34114112:
                {
                    goto L_02088a70;
                }
                case 34114120:
                {
                    goto L_02088a78;
                }
                case 34114166:
                {
                    goto L_02088a98;
                }
                case 34114210:
                {
                    goto L_02088ac8;
                }
                case 34114214:
                {
                    goto L_02088acc;
                }
                case 34114222:
                {
                    continue;
                }
                }
                // An address inside the 262-byte window starting at 34113994 that matches no label
                // throws JumpError.
                if ((_34114010 & (4294967294u)) - 34113994u < 262)
                {
                    throw global::LibRecomp.ARM9.Recomp.JumpError("FUN_020889C8", 34114224u, _34114010);
                }
                uint r14_3 = ctx.R14;
                // Any other address is handed to IndirectJump, and TailJump is then given the
                // saved R14 and the entry return address.
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, _34114010);
                LibRecomp.ARM9.Recomp.TailJump(ctx, r14_3, _34114222);
                break;
            }
            // Clears CPSR bit 5, then sets it from bit 0 of the return address to match the
            // caller's ARM or Thumb state.
            L_02088b14:
            ctx.WriteCPSR((((ctx.CPSR & (4294967263u))) | (_34114010 & 1u) << 5), 255);
        }
    }
}
