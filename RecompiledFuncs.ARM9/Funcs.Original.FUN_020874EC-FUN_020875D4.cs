/*
 * Three routines model ARM9 Thumb code on a RecompContext register set. Each charges its fetches,
 * literal loads and branches to Scheduler.Cycles and runs any due events at entry. FUN_020875D4
 * multiplies an index by 176, reads a signed halfword from the table at 0x021a5eea and tail-jumps
 * with it to FUN_02087568. FUN_02087568 checks globals at 0x0219f7ec, fills two 112-byte stack
 * areas through FUN_0206B9A8 and returns 1 or 0 in R0. FUN_020874EC uses the same 176-byte stride
 * and table base for its own index and runs a chain of calls that stops at the first failed check.
 * Every call sets R14 to a resume address with bit 0 set, and every epilogue acts on the popped
 * return address.
 */
using LibRecomp;
using NTRModern.ARM9;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            // Original entry: 0x020874ec
            // Address range: 0x020874ec - 0x02087568
            public static void FUN_020874EC(RecompContext ctx)
            {
                NoteEntry( 0x020874ecu );
                // Holds the entry return address with bit 0 cleared. The epilogue compares the
                // popped return address with it to tell a plain return from any other target.
                var saveThumb = (uint)(ctx.R14 & 4294967294u);
                // With a resume pending, control jumps straight to the label whose address
                // TakePendingResume accepts, skipping the prologue. That path uses R13 and the
                // saved registers as an earlier pass left them. If no label matches, execution
                // starts from the top.
                if (HasPendingResume)
                {
                    if (TakePendingResume(0x020874f6u)) goto L_020874f6;
                    if (TakePendingResume(0x02087518u)) goto L_02087518;
                    if (TakePendingResume(0x02087522u)) goto L_02087522;
                    if (TakePendingResume(0x0208753cu)) goto L_0208753c;
                    if (TakePendingResume(0x0208754cu)) goto L_0208754c;
                }
                // Fetch cycles for this block are charged first. HandleEvents then runs only once
                // Cycles has reached NextEvent.
                Scheduler.Cycles += FetchCycles(0x020874e0u, 5, true);
                NoteBlock(ctx, 0x020874ecu);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    HandleEvents(ctx, 0x020874ecu);
                }
                // Pushes R4–R7 and R14 in ascending order starting at R13−20, so R4 is lowest and
                // R14 sits at R13−4.
                var hold_13 = (uint)(ctx.R13);
                var hold_da = (uint)(hold_13 - 20);
                Memory.Write32( hold_da, ctx.R4 );
                Memory.Write32( (hold_da + 4), ctx.R5 );
                Memory.Write32( (hold_da + 8), ctx.R6 );
                Memory.Write32( (hold_da + 12), ctx.R7 );
                Memory.Write32( (hold_da + 16), ctx.R14 );
                Scheduler.Cycles -= SequentialSaving(hold_da, 5, true);
                // The frame totals 88 bytes: 20 for saved registers plus 68 of locals. The
                // epilogue undoes these steps in reverse, adding 68 before it pops.
                ctx.R13 = hold_13 - 20u;
                ctx.R13 = ctx.R13 - 68;
                // Adding zero copies R0 into R5 and sets flags on the way: C and V always come out
                // false, and N and Z follow the value. R5 keeps the caller's index across the
                // calls and is later passed to FUN_0208736C.
                var hold_0 = (uint)(ctx.R0);
                var hold_0u = (uint)(0);
                var tmp_df = (uint)(hold_0 + hold_0u);
                ctx.N = (int)tmp_df < 0; ctx.Z = tmp_df == 0; ctx.C = (uint)tmp_df < (uint)hold_0; ctx.V = (int)((hold_0 ^ tmp_df) & (hold_0u ^ tmp_df)) < 0;
                ctx.R5 = tmp_df;
                Scheduler.Cycles += JumpCycles(0x020873ccu, true);
                // The return address 0x020874f6 has bit 0 set to mark Thumb state. The unwinding
                // check after the call resumes at that same address through the label below.
                ctx.R14 = 0x020874f7u;
                PushActiveCall(0x020874f6u);
                Funcs.FUN_020873CC( ctx );
                PopActiveCall();
                // While unwinding, the routine returns at once unless TryResumeAt accepts this
                // address; if it does, execution continues at the label.
                if (IsUnwinding && !TryResumeAt(0x020874f6u)) return;
L_020874f6:
                Scheduler.Cycles += FetchCycles(0x020874e0u, 5, true) + FetchCycles(0x02087500u, 2, true);
                ctx.R0 = 176u;
                ctx.R4 = ctx.R5;
                // R4 = index × 176, the byte offset shared by the byte, halfword and word reads at
                // 0x021a5ef5, 0x021a5eea and 0x021a5ef0. Index 3 gives 528. The product wraps
                // modulo 2^32.
                var tmp_153 = (uint)(ctx.R0 * ctx.R4);
                ctx.R4 = tmp_153;
                Scheduler.Cycles += ReadWordCycles( 0x02087550 );
                ctx.R0 = 0x021a5ef5u;
                // Reads an unsigned byte at 0x021a5ef5 plus the offset. Any value other than 2
                // skips every remaining call and goes straight to the epilogue.
                ctx.R0 = Memory.Read8( ctx.R0 + ctx.R4 );
                var hold_10 = (uint)(ctx.R0);
                var hold_10u = (uint)(2);
                var tmp_166 = (uint)(hold_10 - hold_10u);
                ctx.N = (int)tmp_166 < 0; ctx.Z = tmp_166 == 0; ctx.C = (uint)hold_10 >= (uint)hold_10u; ctx.V = (int)((hold_10 ^ hold_10u) & (hold_10 ^ tmp_166)) < 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += JumpCycles(0x0208754cu, true);
                    goto L_0208754c;
                }
                Scheduler.Cycles += FetchCycles(0x02087500u, 10, true);
                Scheduler.Cycles += ReadWordCycles( 0x02087554 );
                ctx.R0 = 0x021a5eeau;
                Scheduler.Cycles += ReadWordCycles( 0x02087558 );
                ctx.R1 = 598u;
                // R6 gets the signed halfword at 0x021a5eea plus the offset, sign-extended. R6
                // survives the following calls and is the argument to FUN_0203D7B8 at the end.
                ctx.R6 = LibRecomp.ARM9.Loads.SignedHalfword( ctx.R0 + ctx.R4 );
                // R0 points at SP+52, inside the 68-byte local area. FUN_0203C8C0 gets it in R0,
                // and FUN_02075FE4 later gets it in R1.
                ctx.R0 = ctx.R13 + 52;
                var hold_6 = (uint)(ctx.R6);
                var hold_6u = (uint)(0);
                var tmp_176 = (uint)(hold_6 + hold_6u);
                ctx.C = (uint)tmp_176 < (uint)hold_6; ctx.V = (int)((hold_6 ^ tmp_176) & (hold_6u ^ tmp_176)) < 0;
                ctx.R2 = tmp_176;
                // R2 = R6 × 598, a byte offset into the halfword table at 0x021a1ba0; R6 = 2 gives
                // 1196. Only N and Z change here, so C and V keep the values just set.
                var tmp_17e = (uint)(ctx.R1 * ctx.R2);
                ctx.R2 = tmp_17e;
                ctx.N = (int)tmp_17e < 0; ctx.Z = tmp_17e == 0;
                Scheduler.Cycles += ReadWordCycles( 0x0208755c );
                ctx.R1 = 0x021a1ba0u;
                // The unsigned halfword from that table becomes R1, the second argument of
                // FUN_0203C8C0.
                ctx.R1 = LibRecomp.ARM9.Loads.Halfword( ctx.R1 + ctx.R2 );
                Scheduler.Cycles += JumpCycles(0x0203c8c0u, true);
                ctx.R14 = 0x02087519u;
                PushActiveCall(0x02087518u);
                Funcs.FUN_0203C8C0( ctx );
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02087518u)) return;
L_02087518:
                Scheduler.Cycles += FetchCycles(0x02087500u, 4, true) + FetchCycles(0x02087520u, 1, true);
                // R7 keeps SP so that the halfword at the start of the local area can be read
                // after FUN_02075FE4 returns. That call receives R0 = SP and R1 = SP+52.
                ctx.R7 = ctx.R13;
                var hold_7 = (uint)(ctx.R7);
                var hold_7u = (uint)(0);
                var tmp_1b0 = (uint)(hold_7 + hold_7u);
                ctx.N = (int)tmp_1b0 < 0; ctx.Z = tmp_1b0 == 0; ctx.C = (uint)tmp_1b0 < (uint)hold_7; ctx.V = (int)((hold_7 ^ tmp_1b0) & (hold_7u ^ tmp_1b0)) < 0;
                ctx.R0 = tmp_1b0;
                ctx.R1 = ctx.R13 + 52;
                Scheduler.Cycles += JumpCycles(0x02075fe4u, true);
                ctx.R14 = 0x02087523u;
                PushActiveCall(0x02087522u);
                Funcs.FUN_02075FE4( ctx );
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02087522u)) return;
L_02087522:
                Scheduler.Cycles += FetchCycles(0x02087520u, 3, true);
                // A nonzero halfword at SP ends the routine; only zero lets it continue.
                ctx.R0 = LibRecomp.ARM9.Loads.Halfword( ctx.R7 );
                var hold_0_2 = (uint)(ctx.R0);
                var hold_0u_2 = (uint)(0);
                var tmp_1bd = (uint)(hold_0_2 - hold_0u_2);
                ctx.N = (int)tmp_1bd < 0; ctx.Z = tmp_1bd == 0; ctx.C = (uint)hold_0_2 >= (uint)hold_0u_2; ctx.V = (int)((hold_0_2 ^ hold_0u_2) & (hold_0_2 ^ tmp_1bd)) < 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += JumpCycles(0x0208754cu, true);
                    goto L_0208754c;
                }
                Scheduler.Cycles += FetchCycles(0x02087520u, 6, true);
                Scheduler.Cycles += ReadWordCycles( 0x02087560 );
                ctx.R0 = 0x021a5ef0u;
                // The word at 0x021a5ef0 plus the offset is tested against 15 << 24 = 0x0F000000.
                // If none of those four bits is set, the routine returns. The shift's carry comes
                // from bit 8 of 15, which is zero.
                ctx.R1 = LibRecomp.ARM9.Loads.Word( ctx.R0 + ctx.R4 );
                ctx.R0 = 15u;
                var tmp_1c2 = (uint)(ctx.R0 << 24);
                ctx.C = (ctx.R0 & 0x100u) != 0; ctx.R0 = tmp_1c2;
                var tmp_1c7 = (uint)(ctx.R0 & ctx.R1);
                ctx.N = (int)tmp_1c7 < 0; ctx.Z = tmp_1c7 == 0;
                if (ctx.Z) {
                    Scheduler.Cycles += JumpCycles(0x0208754cu, true);
                    goto L_0208754c;
                }
                Scheduler.Cycles += FetchCycles(0x02087520u, 4, true);
                // Passes the saved index from R5 in R0 and the constant 79 in R1 to FUN_0208736C.
                var hold_5 = (uint)(ctx.R5);
                var hold_5u = (uint)(0);
                var tmp_1d3 = (uint)(hold_5 + hold_5u);
                ctx.C = (uint)tmp_1d3 < (uint)hold_5; ctx.V = (int)((hold_5 ^ tmp_1d3) & (hold_5u ^ tmp_1d3)) < 0;
                ctx.R0 = tmp_1d3;
                var hold_4f = (uint)(79);
                ctx.N = (int)hold_4f < 0; ctx.Z = hold_4f == 0;
                ctx.R1 = hold_4f;
                Scheduler.Cycles += JumpCycles(0x0208736cu, true);
                ctx.R14 = 0x0208753du;
                PushActiveCall(0x0208753cu);
                Funcs.FUN_0208736C( ctx );
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0208753cu)) return;
L_0208753c:
                Scheduler.Cycles += FetchCycles(0x02087520u, 2, true) + FetchCycles(0x02087540u, 3, true);
                Scheduler.Cycles += ReadWordCycles( 0x02087564 );
                ctx.R1 = 0x021a5c98u;
                ctx.R0 = 2u;
                // Reads the sign-extended byte at 0x021a5c9a (0x021a5c98 plus 2). A value of 1
                // skips FUN_0203D7B8. Any other value, including −1 and 0, calls it with R6 from
                // the halfword table.
                ctx.R0 = unchecked((uint)(sbyte)Memory.Read8( ctx.R1 + ctx.R0 ));
                var hold_1 = (uint)(ctx.R0);
                var hold_1u = (uint)(1);
                var tmp_1e3 = (uint)(hold_1 - hold_1u);
                ctx.N = (int)tmp_1e3 < 0; ctx.Z = tmp_1e3 == 0; ctx.C = (uint)hold_1 >= (uint)hold_1u; ctx.V = (int)((hold_1 ^ hold_1u) & (hold_1 ^ tmp_1e3)) < 0;
                if (ctx.Z) {
                    Scheduler.Cycles += JumpCycles(0x0208754cu, true);
                    goto L_0208754c;
                }
                Scheduler.Cycles += FetchCycles(0x02087540u, 3, true);
                var hold_20 = (uint)(ctx.R6);
                var hold_20u = (uint)(0);
                var tmp_1f0 = (uint)(hold_20 + hold_20u);
                ctx.N = (int)tmp_1f0 < 0; ctx.Z = tmp_1f0 == 0; ctx.C = (uint)tmp_1f0 < (uint)hold_20; ctx.V = (int)((hold_20 ^ tmp_1f0) & (hold_20u ^ tmp_1f0)) < 0;
                ctx.R0 = tmp_1f0;
                Scheduler.Cycles += JumpCycles(0x0203d7b8u, true);
                ctx.R14 = 0x0208754du;
                PushActiveCall(0x0208754cu);
                Funcs.FUN_0203D7B8( ctx );
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0208754cu)) return;
L_0208754c:
                uint jmp14;
                // Every early exit and the normal fall-through arrive here. The loop frees the 68
                // bytes of locals, pops R4–R7 and the return address, then raises R13 by 20 more.
                do {
                    Scheduler.Cycles += 1 + FetchCycles(0x02087540u, 2, true);
                    ctx.R13 = ctx.R13 + 68;
                    var hold_13_2 = (uint)(ctx.R13);
                    var _addr = hold_13_2;
                    ctx.R4 = Memory.Read32( _addr );
                    ctx.R5 = Memory.Read32( (_addr + 4) );
                    ctx.R6 = Memory.Read32( (_addr + 8) );
                    ctx.R7 = Memory.Read32( (_addr + 12) );
                    jmp14 = (uint)(Memory.Read32( (_addr + 16) ));
                    Scheduler.Cycles -= SequentialSaving(_addr, 5, false);
                    ctx.R13 = hold_13_2 + 20u;
                    Scheduler.Cycles += JumpCycles( jmp14, (jmp14 & 1u) != 0u );
                    // A popped address equal to the entry return address, ignoring bit 0, breaks
                    // out as a plain return. 0x0208754c reruns this epilogue, and any other
                    // address inside this routine raises JumpError. An address outside it goes
                    // through IndirectJump and then TailJump with the current R14 and the entry
                    // return address.
                    if ( (jmp14 & 4294967294u) != saveThumb ) {
                        if ( (jmp14 & 4294967294u) == 0x0208754cu ) {
                            continue;
                        } else if ( (jmp14 & 4294967294u) >= 0x020874eeu && (jmp14 & 4294967294u) <= 0x02087567u ) {
                            throw JumpError( "FUN_020874EC", 0x0208754eu, jmp14 );
                        } else {
                            var _origPC = (uint)(ctx.R14);
                            IndirectJump( ctx, jmp14 );
                            TailJump( ctx, _origPC, saveThumb );
                        }
                    }
                    // Only this break reaches the CPSR write below.
                    break;
                } while (true);
                // Clears CPSR bit 5 with 0xffffffdf, then sets it from bit 0 of the return address,
                // so the Thumb state follows that low bit.
                ctx.WriteCPSR( ctx.CPSR & 0xffffffdfu | (jmp14 & 1) << 5, 0xff );
            }
            
            // Original entry: 0x02087568
            // Address range: 0x02087568 - 0x020875d4
            public static void FUN_02087568(RecompContext ctx)
            {
                NoteEntry( 0x02087568u );
                var saveThumb = (uint)(ctx.R14 & 4294967294u);
                // A pending resume can enter after any call or at one of the branch targets,
                // skipping the pushes and the two global checks.
                if (HasPendingResume)
                {
                    if (TakePendingResume(0x02087588u)) goto L_02087588;
                    if (TakePendingResume(0x02087592u)) goto L_02087592;
                    if (TakePendingResume(0x020875a0u)) goto L_020875a0;
                    if (TakePendingResume(0x020875aau)) goto L_020875aa;
                    if (TakePendingResume(0x020875b0u)) goto L_020875b0;
                    if (TakePendingResume(0x020875b8u)) goto L_020875b8;
                    if (TakePendingResume(0x020875c0u)) goto L_020875c0;
                    if (TakePendingResume(0x020875c8u)) goto L_020875c8;
                    if (TakePendingResume(0x020875cau)) goto L_020875ca;
                }
                Scheduler.Cycles += FetchCycles(0x02087560u, 8, true);
                NoteBlock(ctx, 0x02087568u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    HandleEvents(ctx, 0x02087568u);
                }
                // Pushes R4–R6 and R14 at R13−16, then reserves 224 bytes of locals. These form
                // two 112-byte areas at SP and SP+112, each filled by FUN_0206B9A8.
                var hold_13 = (uint)(ctx.R13);
                var hold_98 = (uint)(hold_13 - 16);
                Memory.Write32( hold_98, ctx.R4 );
                Memory.Write32( (hold_98 + 4), ctx.R5 );
                Memory.Write32( (hold_98 + 8), ctx.R6 );
                Memory.Write32( (hold_98 + 12), ctx.R14 );
                Scheduler.Cycles -= SequentialSaving(hold_98, 4, true);
                ctx.R13 = hold_13 - 16u;
                ctx.R13 = ctx.R13 - 224;
                Scheduler.Cycles += ReadWordCycles( 0x020875d0 );
                ctx.R2 = 0x0219f7ecu;
                // The argument moves into R1 and stays there as the second argument of the first
                // FUN_0206B9A8 call. R2 holds the base 0x0219f7ec used by both halfword checks.
                ctx.R1 = ctx.R0;
                ctx.R0 = 6u;
                // The signed halfword at 0x0219f7ec+6 must equal 1; otherwise the routine returns
                // 0 without making any call.
                ctx.R0 = LibRecomp.ARM9.Loads.SignedHalfword( ctx.R2 + ctx.R0 );
                var hold_0 = (uint)(ctx.R0);
                var hold_0u = (uint)(1);
                var tmp_bd = (uint)(hold_0 - hold_0u);
                ctx.Z = tmp_bd == 0; ctx.C = (uint)hold_0 >= (uint)hold_0u; ctx.V = (int)((hold_0 ^ hold_0u) & (hold_0 ^ tmp_bd)) < 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += JumpCycles(0x020875c8u, true);
                    goto L_020875c8;
                }
                Scheduler.Cycles += FetchCycles(0x02087560u, 4, true);
                // R5 = 0 serves as the halfword offset here and as the value compared later, where
                // R5 − 2 gives 0xFFFFFFFE, i.e. −2. A zero halfword at 0x0219f7ec also returns 0.
                ctx.R5 = 0u;
                ctx.R0 = LibRecomp.ARM9.Loads.SignedHalfword( ctx.R2 + ctx.R5 );
                var hold_0_2 = (uint)(ctx.R0);
                var hold_0u_2 = (uint)(0);
                var tmp_c2 = (uint)(hold_0_2 - hold_0u_2);
                ctx.Z = tmp_c2 == 0; ctx.C = (uint)hold_0_2 >= (uint)hold_0u_2; ctx.V = (int)((hold_0_2 ^ hold_0u_2) & (hold_0_2 ^ tmp_c2)) < 0;
                if (ctx.Z) {
                    Scheduler.Cycles += JumpCycles(0x020875c8u, true);
                    goto L_020875c8;
                }
                Scheduler.Cycles += FetchCycles(0x02087580u, 4, true);
                // R4 = SP, the first area's address. It goes to FUN_0206B9A8 as R0, with the
                // argument still in R1.
                ctx.R4 = ctx.R13;
                var hold_4 = (uint)(ctx.R4);
                var hold_4u = (uint)(0);
                var tmp_cb = (uint)(hold_4 + hold_4u);
                ctx.N = (int)tmp_cb < 0; ctx.Z = tmp_cb == 0; ctx.C = (uint)tmp_cb < (uint)hold_4; ctx.V = (int)((hold_4 ^ tmp_cb) & (hold_4u ^ tmp_cb)) < 0;
                ctx.R0 = tmp_cb;
                Scheduler.Cycles += JumpCycles(0x0206b9a8u, true);
                ctx.R14 = 0x02087589u;
                PushActiveCall(0x02087588u);
                Funcs.FUN_0206B9A8( ctx );
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02087588u)) return;
L_02087588:
                Scheduler.Cycles += FetchCycles(0x02087580u, 4, true);
                // Reads the word at SP+108, the last word of the first 112-byte area. If it equals
                // −2, R4 is replaced by R5, which is zero, so later steps receive 0 instead of the
                // area's address.
                ctx.R1 = LibRecomp.ARM9.Loads.Word( ctx.R13 + 108 );
                ctx.R0 = ctx.R5 - 2u;
                var tmp_d8 = (uint)(ctx.R1 - ctx.R0);
                ctx.Z = tmp_d8 == 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += JumpCycles(0x02087592u, true);
                    goto L_02087592;
                }
                Scheduler.Cycles += FetchCycles(0x02087580u, 1, true);
                ctx.R4 = ctx.R5;
L_02087592:
                Scheduler.Cycles += FetchCycles(0x02087580u, 7, true);
                Scheduler.Cycles += ReadWordCycles( 0x020875d0 );
                // Second fill: R0 = SP+112 and R1 = the signed halfword at 0x0219f7ec, already
                // known to be nonzero. R6 = 0 is the offset here and later the source of −2.
                ctx.R1 = 0x0219f7ecu;
                ctx.R6 = 0u;
                ctx.R1 = LibRecomp.ARM9.Loads.SignedHalfword( ctx.R1 + ctx.R6 );
                ctx.R5 = ctx.R13 + 112;
                var hold_5 = (uint)(ctx.R5);
                var hold_5u = (uint)(0);
                var tmp_e1 = (uint)(hold_5 + hold_5u);
                ctx.N = (int)tmp_e1 < 0; ctx.Z = tmp_e1 == 0; ctx.C = (uint)tmp_e1 < (uint)hold_5; ctx.V = (int)((hold_5 ^ tmp_e1) & (hold_5u ^ tmp_e1)) < 0;
                ctx.R0 = tmp_e1;
                Scheduler.Cycles += JumpCycles(0x0206b9a8u, true);
                ctx.R14 = 0x020875a1u;
                PushActiveCall(0x020875a0u);
                Funcs.FUN_0206B9A8( ctx );
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020875a0u)) return;
L_020875a0:
                Scheduler.Cycles += FetchCycles(0x020875a0u, 4, true);
                // SP+220 is 112 + 108, the same field in the second area. A value of −2 sets R5 to
                // 0 in place of SP+112.
                ctx.R1 = LibRecomp.ARM9.Loads.Word( ctx.R13 + 220 );
                ctx.R0 = ctx.R6 - 2u;
                var tmp_eb = (uint)(ctx.R1 - ctx.R0);
                ctx.Z = tmp_eb == 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += JumpCycles(0x020875aau, true);
                    goto L_020875aa;
                }
                Scheduler.Cycles += FetchCycles(0x020875a0u, 1, true);
                ctx.R5 = ctx.R6;
L_020875aa:
                Scheduler.Cycles += FetchCycles(0x020875a0u, 3, true);
                // FUN_0204A298 runs first on the second area (or 0), with its result kept in R5.
                // It then runs on the first area (or 0). The two results go to FUN_020122D8 as R0
                // and R1 in that order.
                var hold_5_2 = (uint)(ctx.R5);
                var hold_5u_2 = (uint)(0);
                var tmp_f2 = (uint)(hold_5_2 + hold_5u_2);
                ctx.N = (int)tmp_f2 < 0; ctx.Z = tmp_f2 == 0; ctx.C = (uint)tmp_f2 < (uint)hold_5_2; ctx.V = (int)((hold_5_2 ^ tmp_f2) & (hold_5u_2 ^ tmp_f2)) < 0;
                ctx.R0 = tmp_f2;
                Scheduler.Cycles += JumpCycles(0x0204a298u, true);
                ctx.R14 = 0x020875b1u;
                PushActiveCall(0x020875b0u);
                Funcs.FUN_0204A298( ctx );
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020875b0u)) return;
L_020875b0:
                Scheduler.Cycles += FetchCycles(0x020875a0u, 4, true);
                ctx.R5 = ctx.R0;
                var hold_4_2 = (uint)(ctx.R4);
                var hold_4u_2 = (uint)(0);
                var tmp_fc = (uint)(hold_4_2 + hold_4u_2);
                ctx.N = (int)tmp_fc < 0; ctx.Z = tmp_fc == 0; ctx.C = (uint)tmp_fc < (uint)hold_4_2; ctx.V = (int)((hold_4_2 ^ tmp_fc) & (hold_4u_2 ^ tmp_fc)) < 0;
                ctx.R0 = tmp_fc;
                Scheduler.Cycles += JumpCycles(0x0204a298u, true);
                ctx.R14 = 0x020875b9u;
                PushActiveCall(0x020875b8u);
                Funcs.FUN_0204A298( ctx );
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020875b8u)) return;
L_020875b8:
                Scheduler.Cycles += FetchCycles(0x020875a0u, 4, true);
                ctx.R1 = ctx.R0;
                var hold_5_3 = (uint)(ctx.R5);
                var hold_5u_3 = (uint)(0);
                var tmp_10b = (uint)(hold_5_3 + hold_5u_3);
                ctx.N = (int)tmp_10b < 0; ctx.Z = tmp_10b == 0; ctx.C = (uint)tmp_10b < (uint)hold_5_3; ctx.V = (int)((hold_5_3 ^ tmp_10b) & (hold_5u_3 ^ tmp_10b)) < 0;
                ctx.R0 = tmp_10b;
                Scheduler.Cycles += JumpCycles(0x020122d8u, true);
                ctx.R14 = 0x020875c1u;
                PushActiveCall(0x020875c0u);
                Funcs.FUN_020122D8( ctx );
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020875c0u)) return;
L_020875c0:
                Scheduler.Cycles += FetchCycles(0x020875c0u, 2, true);
                // Inverts FUN_020122D8's result: zero returns 1, and any nonzero value returns 0.
                // The early checks near the top reach the same return-0 path.
                var hold_0_3 = (uint)(ctx.R0);
                var hold_0u_3 = (uint)(0);
                var tmp_117 = (uint)(hold_0_3 - hold_0u_3);
                ctx.Z = tmp_117 == 0; ctx.C = (uint)hold_0_3 >= (uint)hold_0u_3; ctx.V = (int)((hold_0_3 ^ hold_0u_3) & (hold_0_3 ^ tmp_117)) < 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += JumpCycles(0x020875c8u, true);
                    goto L_020875c8;
                }
                Scheduler.Cycles += FetchCycles(0x020875c0u, 2, true);
                var tmp_11f = (uint)(1);
                ctx.N = (int)tmp_11f < 0; ctx.Z = tmp_11f == 0; ctx.R0 = tmp_11f;
                Scheduler.Cycles += JumpCycles(0x020875cau, true);
                goto L_020875ca;
L_020875c8:
                Scheduler.Cycles += FetchCycles(0x020875c0u, 1, true);
                var tmp_128 = (uint)(0);
                ctx.N = (int)tmp_128 < 0; ctx.Z = tmp_128 == 0; ctx.R0 = tmp_128;
L_020875ca:
                uint jmp14;
                // The epilogue frees the 224 bytes and pops R4–R6 and the return address. R0 is
                // not touched, so the caller sees the 0 or 1 set above.
                do {
                    Scheduler.Cycles += 1 + FetchCycles(0x020875c0u, 2, true);
                    ctx.R13 = ctx.R13 + 224;
                    var hold_13_2 = (uint)(ctx.R13);
                    var _addr = hold_13_2;
                    ctx.R4 = Memory.Read32( _addr );
                    ctx.R5 = Memory.Read32( (_addr + 4) );
                    ctx.R6 = Memory.Read32( (_addr + 8) );
                    jmp14 = (uint)(Memory.Read32( (_addr + 12) ));
                    Scheduler.Cycles -= SequentialSaving(_addr, 4, false);
                    ctx.R13 = hold_13_2 + 16u;
                    Scheduler.Cycles += JumpCycles( jmp14, (jmp14 & 1u) != 0u );
                    // Popped addresses that match labels inside the routine continue there by
                    // goto. 0x02087592, 0x020875aa and 0x020875c8 re-enter the body, and
                    // 0x020875ca reruns this epilogue. Other addresses within the routine's range
                    // raise JumpError.
                    if ( (jmp14 & 4294967294u) != saveThumb ) {
                        if ( (jmp14 & 4294967294u) == 0x02087592u ) {
                            goto L_02087592;
                        } else if ( (jmp14 & 4294967294u) == 0x020875aau ) {
                            goto L_020875aa;
                        } else if ( (jmp14 & 4294967294u) == 0x020875c8u ) {
                            goto L_020875c8;
                        } else if ( (jmp14 & 4294967294u) == 0x020875cau ) {
                            continue;
                        } else if ( (jmp14 & 4294967294u) >= 0x0208756au && (jmp14 & 4294967294u) <= 0x020875d3u ) {
                            throw JumpError( "FUN_02087568", 0x020875ccu, jmp14 );
                        } else {
                            var _origPC = (uint)(ctx.R14);
                            IndirectJump( ctx, jmp14 );
                            TailJump( ctx, _origPC, saveThumb );
                        }
                    }
                    break;
                } while (true);
                ctx.WriteCPSR( ctx.CPSR & 0xffffffdfu | (jmp14 & 1) << 5, 0xff );
            }
            
            // Original entry: 0x020875d4
            // Address range: 0x020875d4 - 0x020875e8
            public static void FUN_020875D4(RecompContext ctx)
            {
                NoteEntry( 0x020875d4 );
                var saveThumb = (uint)(ctx.R14 & 4294967294u);
                Scheduler.Cycles += FetchCycles(0x020875c0u, 6, true);
                NoteBlock(ctx, 0x020875d4);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    HandleEvents(ctx, 0x020875d4);
                }
                // R1 = R0 × 176, the same stride FUN_020874EC uses; index 2 gives 352. R0 then
                // becomes the sign-extended halfword at 0x021a5eea plus that offset, the table
                // FUN_020874EC reads into R6.
                ctx.R1 = 176u;
                var hold_0 = (uint)(ctx.R0 * ctx.R1);
                ctx.R1 = hold_0;
                ctx.N = (int)hold_0 < 0; ctx.Z = hold_0 == 0;
                Scheduler.Cycles += ReadWordCycles( 0x020875e0 );
                ctx.R0 = 0x021a5eeau;
                Scheduler.Cycles += ReadWordCycles( 0x020875e4 );
                // 0x02087569 is FUN_02087568's entry with bit 0 set, so the jump below enters it
                // in Thumb state with R0 as its argument. R14 is left as this routine's caller set
                // it, which makes it a tail call.
                ctx.R3 = 0x02087569u;
                ctx.R0 = LibRecomp.ARM9.Loads.SignedHalfword( ctx.R0 + ctx.R1 );
                var dest_1 = (uint)(ctx.R3);
                Scheduler.Cycles += JumpCycles( dest_1, (dest_1 & 1u) != 0u );
                // 0x02087568 lies outside 0x020875d6–0x020875e7, so this target never takes the
                // JumpError branch. IndirectJump runs it unless its address equals the entry
                // return address.
                if ( (dest_1 & 4294967294u) != saveThumb ) {
                    if ( (dest_1 & 4294967294u) >= 0x020875d6 && (dest_1 & 4294967294u) <= 0x020875e7 ) {
                        throw JumpError( "FUN_020875D4", 0x020875deu, dest_1 );
                    } else {
                        var _origPC = (uint)(ctx.R14);
                        IndirectJump( ctx, dest_1 );
                        TailJump( ctx, _origPC, saveThumb );
                    }
                }
                // No return address is popped here, so Thumb state is set from bit 0 of R14 rather
                // than from a popped value.
                ctx.WriteCPSR( ctx.CPSR & 0xffffffdfu | (ctx.R14 & 1) << 5, 0xff );
            }
        }
    }
}
