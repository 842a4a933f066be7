/*
 * Runs one step of a phase machine over an array of 176-byte records at 0x021A5EE8, executing ARM
 * Thumb code on the registers held in ctx and charging each fetch, literal load and branch to
 * Scheduler.Cycles. The word at 0x021A5D18 selects the work for this call. Phase 0 resets fields
 * in 17 records and moves on to phase 1 in the same call. Phase 1 searches records up to index 3
 * from a cursor word at 0x021A5C98+24, tests the chosen record's word at offset 8 against a
 * ten-entry mask table at 0x02107618, and calls out to FUN_ helpers. Phase 2 handles the record at
 * the cursor and sets the phase back to 1. After any call, execution can pick up again when the
 * scheduler unwinds and re-enters, and the epilogue returns to the caller, jumps to a label inside
 * the function, or passes an outside address to the indirect-jump helpers.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes its arguments only through ctx. It restores R4-R7 and R13 on every normal exit and
        /// may leave R0-R3 and R12 changed. R14 on entry must hold the caller's return address,
        /// because the epilogue compares the popped PC with it.
        /// </summary>
        public static void FUN_02088AD0(RecompContext ctx)
        {
            NoteEntry(0x02088AD0u);
            // Holds the caller's return address with the Thumb bit cleared. The epilogue uses it
            // to tell a plain return from a jump to some other address that was popped from the
            // stack.
            uint _pcTargetMask = ctx.R14 & 0xFFFFFFFEu;
            // When the scheduler re-enters to continue a suspended chain, control goes straight to
            // the matching label, skipping the prologue. Most of these labels sit right after a
            // call, so the frame and registers must already be in place. If no address matches,
            // the normal prologue runs.
            if (HasPendingResume) {
                if (TakePendingResume(0x02088AE0u)) goto L_02088AE0;
                if (TakePendingResume(0x02088B06u)) goto L_02088B06;
                if (TakePendingResume(0x02088B16u)) goto L_02088B16;
                if (TakePendingResume(0x02088B18u)) goto L_02088B18;
                if (TakePendingResume(0x02088B1Cu)) goto L_02088B1C;
                if (TakePendingResume(0x02088B22u)) goto L_02088B22;
                if (TakePendingResume(0x02088B46u)) goto L_02088B46;
                if (TakePendingResume(0x02088B50u)) goto L_02088B50;
                if (TakePendingResume(0x02088B64u)) goto L_02088B64;
                if (TakePendingResume(0x02088B66u)) goto L_02088B66;
                if (TakePendingResume(0x02088B6Eu)) goto L_02088B6E;
                if (TakePendingResume(0x02088B7Au)) goto L_02088B7A;
                if (TakePendingResume(0x02088B8Eu)) goto L_02088B8E;
                if (TakePendingResume(0x02088BB2u)) goto L_02088BB2;
                if (TakePendingResume(0x02088BB6u)) goto L_02088BB6;
                if (TakePendingResume(0x02088BC0u)) goto L_02088BC0;
                if (TakePendingResume(0x02088BC2u)) goto L_02088BC2;
                if (TakePendingResume(0x02088BC4u)) goto L_02088BC4;
                if (TakePendingResume(0x02088BC8u)) goto L_02088BC8;
                if (TakePendingResume(0x02088BDEu)) goto L_02088BDE;
                if (TakePendingResume(0x02088C08u)) goto L_02088C08;
                if (TakePendingResume(0x02088C10u)) goto L_02088C10;
                if (TakePendingResume(0x02088C26u)) goto L_02088C26;
                if (TakePendingResume(0x02088C2Au)) goto L_02088C2A;
                if (TakePendingResume(0x02088C36u)) goto L_02088C36;
                if (TakePendingResume(0x02088C3Au)) goto L_02088C3A;
                if (TakePendingResume(0x02088C3Cu)) goto L_02088C3C;
                if (TakePendingResume(0x02088C40u)) goto L_02088C40;
                if (TakePendingResume(0x02088C4Cu)) goto L_02088C4C;
                if (TakePendingResume(0x02088C50u)) goto L_02088C50;
                if (TakePendingResume(0x02088C5Eu)) goto L_02088C5E;
                if (TakePendingResume(0x02088C78u)) goto L_02088C78;
                if (TakePendingResume(0x02088C92u)) goto L_02088C92;
                if (TakePendingResume(0x02088CAEu)) goto L_02088CAE;
                if (TakePendingResume(0x02088CB0u)) goto L_02088CB0;
                if (TakePendingResume(0x02088CB8u)) goto L_02088CB8;
                if (TakePendingResume(0x02088CC8u)) goto L_02088CC8;
                if (TakePendingResume(0x02088CCCu)) goto L_02088CCC;
                if (TakePendingResume(0x02088CD2u)) goto L_02088CD2;
                if (TakePendingResume(0x02088CDEu)) goto L_02088CDE;
                if (TakePendingResume(0x02088CE0u)) goto L_02088CE0;
                if (TakePendingResume(0x02088CECu)) goto L_02088CEC;
                if (TakePendingResume(0x02088D02u)) goto L_02088D02;
                if (TakePendingResume(0x02088D18u)) goto L_02088D18;
                if (TakePendingResume(0x02088D38u)) goto L_02088D38;
                if (TakePendingResume(0x02088D56u)) goto L_02088D56;
                if (TakePendingResume(0x02088D6Cu)) goto L_02088D6C;
                if (TakePendingResume(0x02088D88u)) goto L_02088D88;
                if (TakePendingResume(0x02088D92u)) goto L_02088D92;
                if (TakePendingResume(0x02088D98u)) goto L_02088D98;
                if (TakePendingResume(0x02088D9Au)) goto L_02088D9A;
                if (TakePendingResume(0x02088DE0u)) goto L_02088DE0;
                if (TakePendingResume(0x02088E02u)) goto L_02088E02;
                if (TakePendingResume(0x02088E04u)) goto L_02088E04;
                if (TakePendingResume(0x02088E0Cu)) goto L_02088E0C;
                if (TakePendingResume(0x02088E12u)) goto L_02088E12;
                if (TakePendingResume(0x02088E14u)) goto L_02088E14;
                if (TakePendingResume(0x02088E24u)) goto L_02088E24;
                if (TakePendingResume(0x02088E2Cu)) goto L_02088E2C;
                if (TakePendingResume(0x02088E32u)) goto L_02088E32;
                if (TakePendingResume(0x02088E36u)) goto L_02088E36;
            }
            // Each block charges its instruction fetches, records itself with NoteBlock, and
            // services pending scheduler events once Cycles reaches NextEvent. Loop heads repeat
            // this pattern, so a long loop still yields to events.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02088AC0u, 8, true);
            NoteBlock(ctx, 0x02088AD0u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02088AD0u);
            // This is push {r4-r7, lr}. The five words go just below sp with R14 at the highest
            // address, so the epilogue's fifth load yields the return address. SequentialSaving
            // gives back cycles because the accesses after the first are sequential.
            uint r13 = ctx.R13;
            uint address = r13 - 20u;
            Write32(address, ctx.R4);
            Write32(address + 4, ctx.R5);
            Write32(address + 8, ctx.R6);
            Write32(address + 12, ctx.R7);
            Write32(address + 16, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(address, 5, true);
            ctx.R13 -= 20u;
            // Frame layout: sp+0 and sp+4 hold two offsets used in the end-of-scan pass, and sp+8
            // holds the clear mask 32. sp+12 through sp+51 hold the ten words copied below.
            ctx.R13 -= 52u;               // sub sp, #0x34
            // Loads the literal-pool constants. R7 is the record array, R6 the phase-word block
            // and R4 the block holding the cursor at +24. R5 is the copy source. R6 and R7 are
            // reloaded with other roles at L_02088BC8.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02088DA4u);
            ctx.R7 = 0x021A5EE8u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02088DA8u);
            ctx.R6 = 0x021A5D18u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02088DACu);
            ctx.R4 = 0x021A5C98u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02088DB0u);
            ctx.R5 = 0x020F054Cu;
            // Sets up the copy: 5 passes of 8 bytes move 40 bytes, or ten words, from 0x020F054C
            // to sp+12. The last word lands at sp+48, so the table ends exactly at the top of the
            // 52-byte frame.
            ctx.R3 = ctx.R13 + 12u;       // add r3, sp, #0xC
            ctx.R2 = 5u;                  // mov r2, #5
            // Does a two-word load with writeback and a two-word store with writeback, so R5 and
            // R3 each advance by 8 per pass.
            L_02088AE0:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02088AE0u, 4, true);
            NoteBlock(ctx, 0x02088AE0u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02088AE0u);
            uint src = ctx.R5;
            uint address_1 = src;
            ctx.R0 = Read32(address_1);
            ctx.R1 = Read32(address_1 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(address_1, 2, false);
            ctx.R5 = src + 8u;
            uint dst = ctx.R3;
            uint address_2 = dst;
            Write32(address_2, ctx.R0);
            Write32(address_2 + 4, ctx.R1);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(address_2, 2, true);
            ctx.R3 = dst + 8u;
            // Only Z is set, so the loop runs until R2 counts down to zero, giving 5 passes from
            // the starting value of 5.
            uint val = ctx.R2 - 1u;       // subs r2, r2, #1
            ctx.Z = val == 0;
            ctx.R2 = val;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02088AE0u, true);
                goto L_02088AE0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02088AE0u, 4, true);
            // Reads the signed byte at 0x021A5C98+2 with ldrsb semantics, so a stored 0xFF becomes
            // -1. Only a value of exactly 1 makes the code look at the word at 0x02132508.
            ctx.R0 = 2u;
            ctx.R0 = unchecked((uint)(sbyte)Read8(ctx.R4 + ctx.R0));
            uint tmp = ctx.R0 - 1u;
            ctx.Z = tmp == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02088B06u, true);
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02088AE0u, 4, true);
                // When that byte is 1 and the word at 0x02132508 is nonzero, the pass ends at
                // once. It writes 7 to 0x021A5C98+40, zero to the phase word and 32 to
                // 0x021A5C98+116. The same three stores appear at L_02088C50 through other
                // registers.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02088DB4u);
                ctx.R0 = 0x02132508u;
                ctx.R0 = Loads.Word(ctx.R0);
                uint tmp_1 = ctx.R0;
                uint val_1 = 0;
                uint res = tmp_1 - val_1;
                ctx.Z = res == 0;
                ctx.C = tmp_1 >= val_1;
                ctx.V = ((tmp_1 ^ val_1) & (tmp_1 ^ res)) >> 31 != 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02088B06u, true);
                }
                else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02088AE0u, 4, true) + CPUTiming.FetchCycles(0x02088B00u, 3, true);
                    ctx.R0 = 7u;
                    Write32(ctx.R4 + 40, ctx.R0);
                    ctx.R0 = 0u;
                    Write32(ctx.R6, ctx.R0);
                    uint val_2 = 32u;
                    ctx.N = (int)val_2 < 0;
                    ctx.Z = val_2 == 0;
                    ctx.R0 = val_2;
                    Write32(ctx.R4 + 116, ctx.R0);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02088E36u, true);
                    goto L_02088E36;
                }
            }
            // Dispatches on the phase word at 0x021A5D18. Phase 0 goes to L_02088B18, 1 to
            // L_02088B46 and 2 to L_02088D9A. Any other value goes to L_02088B16, which leaves
            // without touching anything.
            L_02088B06:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02088B00u, 3, true);
            ctx.R0 = Loads.Word(ctx.R6);
            uint tmp_2 = ctx.R0;
            uint val_3 = 0;
            uint res_1 = tmp_2 - val_3;
            ctx.N = (int)res_1 < 0;
            ctx.Z = res_1 == 0;
            ctx.C = tmp_2 >= val_3;
            ctx.V = ((tmp_2 ^ val_3) & (tmp_2 ^ res_1)) >> 31 != 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02088B18u, true);
                goto L_02088B18;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02088B00u, 2, true);
            uint tmp_3 = ctx.R0 - 1u;
            ctx.Z = tmp_3 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02088B46u, true);
                goto L_02088B46;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02088B00u, 2, true);
            uint tmp_4 = ctx.R0;
            uint val_4 = 2u;
            uint res_2 = tmp_4 - val_4;
            ctx.N = (int)res_2 < 0;
            ctx.Z = res_2 == 0;
            ctx.C = tmp_4 >= val_4;
            ctx.V = ((tmp_4 ^ val_4) & (tmp_4 ^ res_2)) >> 31 != 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02088B16u, true);
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02088B00u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02088D9Au, true);
                goto L_02088D9A;
            }
            L_02088B16:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02088B00u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02088E36u, true);
            goto L_02088E36;
            // Phase 0 calls FUN_020C4E9C with R0 still 0 from the phase test. After the call, the
            // setup below overwrites R1, R3 and R5, so their values on return do not matter.
            L_02088B18:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02088B00u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C4E9Cu, true);
            // Shows the call pattern used throughout. R14 gets the resume address with bit 0 set
            // to mark a Thumb return, and PushActiveCall/PopActiveCall bracket the callee. If an
            // unwind is in progress and is not resuming here, the method returns immediately,
            // leaving its frame for the scheduler to continue later.
            ctx.R14 = 0x02088B1Du;
            PushActiveCall(0x02088B1Cu);
            FUN_020C4E9C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02088B1Cu)) return;
            L_02088B1C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02088B00u, 2, true)
                              + CPUTiming.FetchCycles(0x02088B20u, 1, true);
            // R1 = -1 and R5 = 0 act as constants for the stores in the reset loop. R1's -1 is
            // also stored to 0x021A5D18+20 afterwards.
            ctx.R3 = 0u;                  // mov r3, #0
            ctx.R1 = ctx.R3 - 1u;         // sub r1, r3, #1
            ctx.R5 = ctx.R3;              // mov r5, r3
            // Resets each record R3 = 0..16 at 0x021A5EE8 + R3*176. The byte at +43 gets 0xFF, the
            // low byte of R1, and the halfwords at +46 and +48 plus the byte at +50 get 0. For
            // example, R3 = 2 addresses 0x021A5EE8 + 352 = 0x021A6048.
            L_02088B22:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02088B20u, 13, true);
            NoteBlock(ctx, 0x02088B22u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02088B22u);
            ctx.R0 = 176u;                // mov r0, #0xB0
            uint val_5 = ctx.R3 * ctx.R0;
            ctx.R0 = val_5;
            ctx.R2 = ctx.R7 + ctx.R0;
            ctx.R0 = ctx.R2;
            ctx.R0 = ctx.R0 + 43u;
            Write8(ctx.R0, (byte)ctx.R1);
            Write16(ctx.R2 + 46, (ushort)ctx.R5);
            Write16(ctx.R2 + 48, (ushort)ctx.R5);
            ctx.R2 = ctx.R2 + 50u;
            ctx.R3 = ctx.R3 + 1u;
            Write8(ctx.R2, (byte)ctx.R5);
            uint tmp_5 = ctx.R3;          // cmp r3, #0x11
            uint val_6 = 17u;
            uint res_3 = tmp_5 - val_6;
            ctx.N = (int)res_3 < 0;
            ctx.V = ((tmp_5 ^ val_6) & (tmp_5 ^ res_3)) >> 31 != 0;
            // N != V after the compare is a signed less-than, so the loop stops once R3 reaches
            // 17.
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02088B22u, true);
                goto L_02088B22;
            }
            // Sets the cursor at 0x021A5C98+24 to 0 and 0x021A5D18+20 to -1, and increments the
            // phase word from 0 to 1. Control then falls into the phase 1 code in this same call.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02088B20u, 2, true) + CPUTiming.FetchCycles(0x02088B40u, 3, true);
            Write32(ctx.R4 + 24, ctx.R5);
            Write32(ctx.R6 + 20, ctx.R1);
            ctx.R0 = Loads.Word(ctx.R6);
            ctx.R0 = ctx.R0 + 1u;
            Write32(ctx.R6, ctx.R0);
            // Phase 1 starts here. R1 takes the cursor, R5 becomes -1 to compare against
            // sign-extended bytes, and R3 is the 176-byte stride. The jump enters the loop at its
            // test.
            L_02088B46:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02088B40u, 5, true);
            ctx.R5 = 0u;
            ctx.R1 = Loads.Word(ctx.R4 + 24);
            ctx.R5 = ~ctx.R5;
            ctx.R3 = 176u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02088B66u, true);
            goto L_02088B66;
            // A record counts as a match when its byte at +6 is nonzero and its signed byte at
            // +110 is -1. The first match jumps to L_02088B6E with its index still in R1.
            L_02088B50:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02088B40u, 6, true);
            NoteBlock(ctx, 0x02088B50u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02088B50u);
            ctx.R0 = ctx.R1;
            uint val_7 = ctx.R3 * ctx.R0;
            ctx.R0 = val_7;
            ctx.R0 = ctx.R7 + ctx.R0;
            ctx.R2 = Read8(ctx.R0 + 6);
            uint tmp_6 = ctx.R2;
            ctx.Z = tmp_6 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02088B64u, true);
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02088B40u, 2, true) + CPUTiming.FetchCycles(0x02088B60u, 2, true);
                ctx.R2 = 110u;
                ctx.R0 = unchecked((uint)(sbyte)Read8(ctx.R0 + ctx.R2));
                uint tmp_7 = ctx.R0 - ctx.R5;
                ctx.Z = tmp_7 == 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02088B6Eu, true);
                    goto L_02088B6E;
                }
            }
            L_02088B64:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02088B60u, 1, true);
            ctx.R1 = ctx.R1 + 1u;
            // The signed test R1 < 4 limits the search to indexes 0..3. A cursor of 4 or more
            // skips the body and gives the not-found result.
            L_02088B66:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02088B60u, 2, true);
            uint tmp_8 = ctx.R1;
            uint val_9 = 4u;
            uint res_5 = tmp_8 - val_9;
            ctx.N = (int)res_5 < 0;
            ctx.V = ((tmp_8 ^ val_9) & (tmp_8 ^ res_5)) >> 31 != 0;
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02088B50u, true);
                goto L_02088B50;
            }
            // The search ran out without a match, so R1 becomes -1.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02088B60u, 2, true);
            ctx.R1 = 0u;
            ctx.R1 = ~ctx.R1;
            // Writes the found index, or -1, back to the cursor. A -1 ends the search and leads to
            // the end-of-scan pass at L_02088CD2.
            L_02088B6E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02088B60u, 5, true);
            ctx.R5 = 0u;
            ctx.R5 = ~ctx.R5;
            Write32(ctx.R4 + 24, ctx.R1);
            uint tmp_9 = ctx.R1 - ctx.R5;
            ctx.Z = tmp_9 == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02088B7Au, true);
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02088B60u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02088CD2u, true);
                goto L_02088CD2;
            }
            // Prepares the bit scan on the found record. R3 is the record's address, and R12 keeps
            // its offset (index*176) for the field read at L_02088BC8. R1 points at its word at
            // +8, and sp+8 gets the mask 32. R4, the block base, becomes the loop index 0..9.
            L_02088B7A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02088B60u, 3, true) + CPUTiming.FetchCycles(0x02088B80u, 7, true);
            ctx.R0 = 176u;
            uint val_10 = ctx.R1 * ctx.R0;
            ctx.R0 = val_10;
            ctx.R3 = ctx.R7 + ctx.R0;
            ctx.R12 = ctx.R0;
            ctx.R1 = ctx.R3;
            ctx.R0 = 32u;
            ctx.R4 = 0u;
            ctx.R1 = ctx.R1 + 8u;
            Write32(ctx.R13 + 8, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02088BC4u, true);
            goto L_02088BC4;
            // For each index R4 = 0..9, the scan ANDs table word 0x02107618[R4] with the record's
            // +8 word. The first nonzero result ends the scan with R5 = R4, except index 5, which
            // needs the extra check below. Zero results move on to the next index.
            L_02088B8E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02088B80u, 6, true);
            NoteBlock(ctx, 0x02088B8Eu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02088B8Eu);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02088DB8u);
            ctx.R0 = 0x02107618u;
            ctx.R2 = ctx.R4 << 2;
            ctx.R6 = Loads.Word(ctx.R3 + 8);
            ctx.R0 = Loads.Word(ctx.R0 + ctx.R2);
            uint val_11 = ctx.R0 & ctx.R6;
            ctx.Z = val_11 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02088BC2u, true);
                goto L_02088BC2;
            }
            // Any index other than 5 is accepted right away through L_02088BC0 and L_02088BB2.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02088B80u, 2, true);
            uint tmp_10 = ctx.R4 - 5u;
            ctx.Z = tmp_10 == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02088BC0u, true);
                goto L_02088BC0;
            }
            // Index 5 only stands if the record selected by this record's byte at +26 has a
            // nonzero byte at +6 and bit 0 of its byte at +24 set. The shift left by 31 keeps just
            // that bit for the zero test.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02088B80u, 1, true) + CPUTiming.FetchCycles(0x02088BA0u, 6, true);
            ctx.R2 = Read8(ctx.R3 + 26);
            ctx.R0 = 176u;
            uint val_12 = ctx.R2 * ctx.R0;
            ctx.R0 = val_12;
            ctx.R2 = ctx.R7 + ctx.R0;
            ctx.R0 = Read8(ctx.R2 + 6);
            uint tmp_11 = ctx.R0;
            ctx.Z = tmp_11 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02088BB6u, true);
                goto L_02088BB6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02088BA0u, 3, true);
            ctx.R2 = Read8(ctx.R2 + 24);
            uint tmp_12 = ctx.R2 << 31;
            ctx.Z = tmp_12 == 0;
            ctx.R2 = tmp_12;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02088BB6u, true);
                goto L_02088BB6;
            }
            // Records the accepted index in R5 and leaves the scan.
            L_02088BB2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02088BA0u, 2, true);
            NoteBlock(ctx, 0x02088BB2u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02088BB2u);
            ctx.R5 = ctx.R4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02088BC8u, true);
            goto L_02088BC8;
            // An index-5 overlap that fails its check clears the bits of sp+8 (32) from the
            // record's +8 word through R1. The scan then continues with the next index, so this
            // overlap is never reported.
            L_02088BB6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02088BA0u, 5, true);
            ctx.R2 = Loads.Word(ctx.R1);
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            ctx.R2 = ctx.R2 & ~ctx.R0;
            Write32(ctx.R1, ctx.R2);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02088BC2u, true);
            goto L_02088BC2;
            L_02088BC0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02088BC0u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02088BB2u, true);
            goto L_02088BB2;
            // The loop tests signed R4 < 10. Running off the end leaves R5 at the -1 set at
            // L_02088B6E, so R5 = -1 means nothing was accepted.
            L_02088BC2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02088BC0u, 1, true);
            ctx.R4 = ctx.R4 + 1u;
            L_02088BC4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02088BC0u, 2, true);
            uint tmp_13 = ctx.R4;
            uint val_13 = 10u;
            uint res_6 = tmp_13 - val_13;
            ctx.N = (int)res_6 < 0;
            ctx.V = ((tmp_13 ^ val_13) & (tmp_13 ^ res_6)) >> 31 != 0;
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02088B8Eu, true);
                goto L_02088B8E;
            }
            // The registers change roles here. R6 now holds 0x021A5C98, so R6+24 is the same
            // cursor, and R7 holds 0x021A5D18, so [R7] is the phase word. Code below this point
            // must use these roles.
            L_02088BC8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02088BC0u, 6, true);
            ctx.R0 = 0u;
            ctx.R0 = ~ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02088DA8u);
            ctx.R7 = 0x021A5D18u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02088DACu);
            ctx.R6 = 0x021A5C98u;
            uint tmp_14 = ctx.R5;
            uint val_14 = ctx.R0;
            uint res_7 = tmp_14 - val_14;
            ctx.N = (int)res_7 < 0;
            ctx.Z = res_7 == 0;
            ctx.C = tmp_14 >= val_14;
            ctx.V = ((tmp_14 ^ val_14) & (tmp_14 ^ res_7)) >> 31 != 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02088C10u, true);
                goto L_02088C10;
            }
            // On a hit, passes the signed halfword at record +2 to FUN_020794F8. The record is
            // found through R12, and 0x021A5EEA is the array base + 2.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02088BC0u, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02088DBCu);
            ctx.R1 = 0x021A5EEAu;
            ctx.R0 = ctx.R12;
            ctx.R0 = Loads.SignedHalfword(ctx.R1 + ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020794F8u, true);
            ctx.R14 = 0x02088BDFu;
            PushActiveCall(0x02088BDEu);
            FUN_020794F8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02088BDEu)) return;
            // Rebuilds the record offset from the cursor and reads its +8 word (0x021A5EF0 is base
            // + 8). It also reads the cursor's saved word from the four-word array at 0x021A5D3C,
            // filled at L_02088CEC. The AND with the inverted saved word keeps only bits that were
            // not set in that snapshot, and the result is then tested against table[R4], with R4
            // still the scan index.
            L_02088BDE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02088BC0u, 1, true)
                              + CPUTiming.FetchCycles(0x02088BE0u, 15, true);
            ctx.R1 = Loads.Word(ctx.R6 + 24);
            ctx.R0 = 176u;
            uint tmp_15 = ctx.R1;
            uint addend = 0u;
            uint res_8 = tmp_15 + addend;
            ctx.V = ((tmp_15 ^ res_8) & (addend ^ res_8)) >> 31 != 0;
            ctx.R2 = res_8;
            uint val_15 = ctx.R0 * ctx.R2;
            ctx.R2 = val_15;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02088DC0u);
            ctx.R0 = 0x021A5EF0u;
            ctx.R0 = Loads.Word(ctx.R0 + ctx.R2);
            ctx.R2 = ctx.R1 << 2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02088DC4u);
            ctx.R1 = 0x021A5D3Cu;
            ctx.R1 = Loads.Word(ctx.R1 + ctx.R2);
            ctx.R2 = ctx.R4 << 2;
            ctx.R1 = ~ctx.R1;
            ctx.R0 = ctx.R0 & ctx.R1;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02088DB8u);
            ctx.R1 = 0x02107618u;
            ctx.R1 = Loads.Word(ctx.R1 + ctx.R2);
            uint val_16 = ctx.R0 & ctx.R1;
            ctx.Z = val_16 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02088C08u, true);
            }
            else {
                // Only a bit set since the snapshot leads to the call. The word at sp+12 + R5*4
                // from the copied table goes to FUN_02079510; for example, R5 = 3 reads sp+24. C
                // gets bit 30 of R5, the bit that lsls #2 shifts out.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02088BE0u, 1, true)
                                  + CPUTiming.FetchCycles(0x02088C00u, 4, true);
                uint val_17 = ctx.R5 << 2;
                ctx.N = (int)val_17 < 0;
                ctx.Z = val_17 == 0;
                ctx.C = (ctx.R5 & 0x40000000u) != 0;
                ctx.R1 = val_17;
                ctx.R0 = ctx.R13 + 12u;
                ctx.R0 = Loads.Word(ctx.R0 + ctx.R1);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02079510u, true);
                ctx.R14 = 0x02088C09u;
                PushActiveCall(0x02088C08u);
                FUN_02079510(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02088C08u)) return;
            }
            // Index 9, after being handled, is treated as no hit: R5 becomes -1, so it takes the
            // no-hit path at L_02088C10.
            L_02088C08:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02088C00u, 2, true);
            uint tmp_16 = ctx.R5 - 9u;
            ctx.Z = tmp_16 == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02088C10u, true);
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02088C00u, 2, true);
                ctx.R5 = 0u;
                ctx.R5 = ~ctx.R5;
            }
            // The cursor load comes after the compare and leaves Z intact. A hit (R5 != -1) takes
            // L_02088CCC, which advances the cursor by one, so the next call continues with the
            // next record.
            L_02088C10:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02088C00u, 5, true);
            ctx.R0 = 0u;
            ctx.R0 = ~ctx.R0;
            uint tmp_17 = ctx.R5 - ctx.R0;
            ctx.Z = tmp_17 == 0;
            ctx.R0 = Loads.Word(ctx.R6 + 24);
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02088CCCu, true);
                goto L_02088CCC;
            }
            // With no hit, FUN_02098AD4(cursor, 1) is called only when the word at 0x021A5D18+20
            // differs from the cursor, and that word is then set to the cursor. Phase 0 set it to
            // -1 and the cursor here is never -1, so the first pass after a reset always calls.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02088C00u, 3, true);
            ctx.R1 = Loads.Word(ctx.R7 + 20);
            uint tmp_18 = ctx.R1;
            uint val_18 = ctx.R0;
            uint res_9 = tmp_18 - val_18;
            ctx.Z = res_9 == 0;
            ctx.C = tmp_18 >= val_18;
            ctx.V = ((tmp_18 ^ val_18) & (tmp_18 ^ res_9)) >> 31 != 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02088C2Au, true);
                goto L_02088C2A;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02088C20u, 3, true);
            uint val_19 = 1u;
            ctx.N = (int)val_19 < 0;
            ctx.Z = val_19 == 0;
            ctx.R1 = val_19;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02098AD4u, true);
            ctx.R14 = 0x02088C27u;
            PushActiveCall(0x02088C26u);
            FUN_02098AD4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02088C26u)) return;
            L_02088C26:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02088C20u, 2, true);
            ctx.R0 = Loads.Word(ctx.R6 + 24);
            Write32(ctx.R7 + 20, ctx.R0);
            // Chooses R0 for FUN_02080DE0 from the signed byte at 0x021A5C98+2: 7 or 8 gives 7,
            // and any other value gives 9. For example, 8 fails the first test, fails the
            // not-equal-8 branch, and falls into L_02088C36, which loads 7.
            L_02088C2A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02088C20u, 4, true);
            ctx.R0 = 2u;
            ctx.R0 = unchecked((uint)(sbyte)Read8(ctx.R6 + ctx.R0));
            uint tmp_19 = ctx.R0;
            uint val_20 = 7u;
            uint res_10 = tmp_19 - val_20;
            ctx.Z = res_10 == 0;
            ctx.C = tmp_19 >= val_20;
            ctx.V = ((tmp_19 ^ val_20) & (tmp_19 ^ res_10)) >> 31 != 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02088C36u, true);
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02088C20u, 2, true);
                uint tmp_20 = ctx.R0;
                uint val_21 = 8u;
                uint res_11 = tmp_20 - val_21;
                ctx.Z = res_11 == 0;
                ctx.C = tmp_20 >= val_21;
                ctx.V = ((tmp_20 ^ val_21) & (tmp_20 ^ res_11)) >> 31 != 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02088C3Au, true);
                    goto L_02088C3A;
                }
            }
            L_02088C36:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02088C20u, 2, true);
            uint val_22 = 7u;
            ctx.N = (int)val_22 < 0;
            ctx.Z = val_22 == 0;
            ctx.R0 = val_22;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02088C3Cu, true);
            goto L_02088C3C;
            L_02088C3A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02088C20u, 1, true);
            uint val_23 = 9u;
            ctx.N = (int)val_23 < 0;
            ctx.Z = val_23 == 0;
            ctx.R0 = val_23;
            L_02088C3C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02088C20u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02080DE0u, true);
            ctx.R14 = 0x02088C41u;
            PushActiveCall(0x02088C40u);
            FUN_02080DE0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02088C40u)) return;
            // A nonzero word at 0x02132508 leads to calls to FUN_0206C298 and then FUN_020789B8.
            // The pass then ends with the same three stores as the early exit after the prologue.
            L_02088C40:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02088C40u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02088DB4u);
            ctx.R0 = 0x02132508u;
            ctx.R0 = Loads.Word(ctx.R0);
            uint tmp_21 = ctx.R0;
            uint val_24 = 0;
            uint res_12 = tmp_21 - val_24;
            ctx.N = (int)res_12 < 0;
            ctx.Z = res_12 == 0;
            ctx.C = tmp_21 >= val_24;
            ctx.V = ((tmp_21 ^ val_24) & (tmp_21 ^ res_12)) >> 31 != 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02088C5Eu, true);
                goto L_02088C5E;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02088C40u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206C298u, true);
            ctx.R14 = 0x02088C4Du;
            PushActiveCall(0x02088C4Cu);
            FUN_0206C298(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02088C4Cu)) return;
            L_02088C4C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02088C40u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020789B8u, true);
            ctx.R14 = 0x02088C51u;
            PushActiveCall(0x02088C50u);
            FUN_020789B8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02088C50u)) return;
            L_02088C50:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02088C40u, 7, true);
            ctx.R0 = 7u;
            Write32(ctx.R6 + 40, ctx.R0);
            ctx.R0 = 0u;
            Write32(ctx.R7, ctx.R0);
            uint val_25 = 32u;
            ctx.N = (int)val_25 < 0;
            ctx.Z = val_25 == 0;
            ctx.R0 = val_25;
            Write32(ctx.R6 + 116, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02088E36u, true);
            goto L_02088E36;
            // R1 = 176 - 177 = -1. The signed byte at +43 of the cursor record is read through
            // 0x021A5F13, the base + 43. Any value other than -1 increments the phase word,
            // normally from 1 to 2, so the next call takes the phase 2 path.
            L_02088C5E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02088C40u, 1, true)
                              + CPUTiming.FetchCycles(0x02088C60u, 8, true);
            ctx.R3 = Loads.Word(ctx.R6 + 24);
            ctx.R1 = 176u;
            ctx.R0 = ctx.R3;
            uint val_26 = ctx.R1 * ctx.R0;
            ctx.R0 = val_26;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02088DC8u);
            ctx.R2 = 0x021A5F13u;
            ctx.R1 = ctx.R1 - 177u;
            ctx.R2 = unchecked((uint)(sbyte)Read8(ctx.R2 + ctx.R0));
            uint tmp_22 = ctx.R2 - ctx.R1;
            ctx.Z = tmp_22 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02088C78u, true);
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02088C60u, 4, true);
                ctx.R0 = Loads.Word(ctx.R7);
                uint tmp_23 = ctx.R0;
                uint addend_1 = 1u;
                uint res_14 = tmp_23 + addend_1;
                ctx.N = (int)res_14 < 0;
                ctx.Z = res_14 == 0;
                ctx.C = res_14 < tmp_23;
                ctx.V = ((tmp_23 ^ res_14) & (addend_1 ^ res_14)) >> 31 != 0;
                ctx.R0 = res_14;
                Write32(ctx.R7, ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02088E36u, true);
                goto L_02088E36;
            }
            // With +43 at -1, this clears the record's halfwords at +46 and +48 and its byte at
            // +50, the same fields the phase 0 loop resets. It then starts a backward search from
            // cursor-1. R7 is reused as the offset 110 and R0 as -1 from here on.
            L_02088C78:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02088C60u, 4, true)
                              + CPUTiming.FetchCycles(0x02088C80u, 9, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02088DCCu);
            ctx.R1 = 0x021A5F16u;
            ctx.R2 = 0u;
            Write16(ctx.R1 + ctx.R0, (ushort)ctx.R2);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02088DD0u);
            ctx.R1 = 0x021A5F18u;
            ctx.R4 = ctx.R3 - 1u;
            Write16(ctx.R1 + ctx.R0, (ushort)ctx.R2);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02088DD4u);
            ctx.R1 = 0x021A5F1Au;
            ctx.R7 = 110u;
            Write8(ctx.R1 + ctx.R0, (byte)ctx.R2);
            ctx.R0 = 110u;
            ctx.R0 = ctx.R0 - 111u;
            ctx.R1 = 176u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02088CB0u, true);
            goto L_02088CB0;
            // Searching from R4 = cursor-1 down to 0, a record matches if its +6 byte is nonzero,
            // its signed +110 byte is -1, and its +8 word has none of the bits in 0x100000FB set.
            // For example, cursor 2 checks record 1 and then record 0.
            L_02088C92:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02088C80u, 7, true);
            NoteBlock(ctx, 0x02088C92u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02088C92u);
            ctx.R5 = ctx.R4;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02088DA4u);
            ctx.R2 = 0x021A5EE8u;
            uint val_28 = ctx.R1 * ctx.R5;
            ctx.R5 = val_28;
            ctx.R2 = ctx.R2 + ctx.R5;
            ctx.R5 = Read8(ctx.R2 + 6);
            uint tmp_24 = ctx.R5;
            ctx.Z = tmp_24 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02088CAEu, true);
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02088CA0u, 3, true);
                ctx.R5 = unchecked((uint)(sbyte)Read8(ctx.R2 + ctx.R7));
                uint tmp_25 = ctx.R5 - ctx.R0;
                ctx.Z = tmp_25 == 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02088CAEu, true);
                }
                else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02088CA0u, 4, true);
                    ctx.R5 = Loads.Word(ctx.R2 + 8);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02088DD8u);
                    ctx.R2 = 0x100000FBu;
                    uint val_29 = ctx.R2 & ctx.R5;
                    ctx.Z = val_29 == 0;
                    if (ctx.Z) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02088CB8u, true);
                        goto L_02088CB8;
                    }
                }
            }
            // The loop continues while signed R4 >= 0, so a cursor of 0 starts at -1 and never
            // enters the body. No match sets R4 to -1.
            L_02088CAE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02088CA0u, 1, true);
            ctx.R4 = ctx.R4 - 1u;
            L_02088CB0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02088CA0u, 2, true);
            uint tmp_26 = ctx.R4;
            uint val_30 = 0u;
            uint res_15 = tmp_26 - val_30;
            ctx.N = (int)res_15 < 0;
            ctx.V = ((tmp_26 ^ val_30) & (tmp_26 ^ res_15)) >> 31 != 0;
            if (ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02088C92u, true);
                goto L_02088C92;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02088CA0u, 2, true);
            ctx.R4 = 0u;
            ctx.R4 = ~ctx.R4;
            // No match leaves the cursor and phase unchanged. A match calls FUN_02098AD4 with the
            // old cursor and 0, then moves the cursor to the matched index, which is lower.
            L_02088CB8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02088CA0u, 4, true);
            ctx.R0 = 0u;
            ctx.R0 = ~ctx.R0;
            uint tmp_27 = ctx.R4;
            uint val_31 = ctx.R0;
            uint res_16 = tmp_27 - val_31;
            ctx.N = (int)res_16 < 0;
            ctx.Z = res_16 == 0;
            ctx.C = tmp_27 >= val_31;
            ctx.V = ((tmp_27 ^ val_31) & (tmp_27 ^ res_16)) >> 31 != 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02088D98u, true);
                goto L_02088D98;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02088CC0u, 4, true);
            uint tmp_28 = ctx.R3;
            uint addend_2 = 0u;
            uint res_17 = tmp_28 + addend_2;
            ctx.C = res_17 < tmp_28;
            ctx.V = ((tmp_28 ^ res_17) & (addend_2 ^ res_17)) >> 31 != 0;
            ctx.R0 = res_17;
            uint val_32 = 0u;
            ctx.N = (int)val_32 < 0;
            ctx.Z = val_32 == 0;
            ctx.R1 = val_32;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02098AD4u, true);
            ctx.R14 = 0x02088CC9u;
            PushActiveCall(0x02088CC8u);
            FUN_02098AD4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02088CC8u)) return;
            L_02088CC8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02088CC0u, 2, true);
            Write32(ctx.R6 + 24, ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02088E36u, true);
            goto L_02088E36;
            // Advances the cursor after a handled hit. R0 holds the cursor loaded at L_02088C10,
            // and the flags from the add are not used afterwards.
            L_02088CCC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02088CC0u, 3, true);
            uint tmp_29 = ctx.R0;
            uint addend_3 = 1u;
            uint res_18 = tmp_29 + addend_3;
            ctx.N = (int)res_18 < 0;
            ctx.Z = res_18 == 0;
            ctx.C = res_18 < tmp_29;
            ctx.V = ((tmp_29 ^ res_18) & (addend_3 ^ res_18)) >> 31 != 0;
            ctx.R0 = res_18;
            Write32(ctx.R6 + 24, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02088E36u, true);
            goto L_02088E36;
            // This is the end-of-scan pass, reached when no record from the cursor matched. R4, R6
            // and R7 still hold their prologue bases. It writes 9 to 0x021A5C98+40 when the byte
            // at +2 is 1 and 4 otherwise, and zeroes the phase word.
            L_02088CD2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02088CC0u, 4, true);
            ctx.R0 = 2u;
            ctx.R0 = unchecked((uint)(sbyte)Read8(ctx.R4 + ctx.R0));
            uint tmp_30 = ctx.R0 - 1u;
            ctx.Z = tmp_30 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02088CDEu, true);
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02088CC0u, 2, true);
                ctx.R0 = 4u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02088CE0u, true);
                goto L_02088CE0;
            }
            L_02088CDE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02088CC0u, 1, true);
            ctx.R0 = 9u;
            L_02088CE0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02088CE0u, 6, true);
            Write32(ctx.R4 + 40, ctx.R0);
            ctx.R0 = 0u;
            Write32(ctx.R6, ctx.R0);
            // Copies the +8 word of records 0..3 into the four words at 0x021A5D3C. These are the
            // snapshot values the hit test at L_02088BDE compares against, so bits already set now
            // will not trigger FUN_02079510 later.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02088DC4u);
            ctx.R2 = 0x021A5D3Cu;
            ctx.R0 = 0u;
            ctx.R1 = 176u;
            L_02088CEC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02088CE0u, 9, true);
            NoteBlock(ctx, 0x02088CECu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02088CECu);
            ctx.R3 = ctx.R0;
            uint val_33 = ctx.R1 * ctx.R3;
            ctx.R3 = val_33;
            ctx.R3 = ctx.R7 + ctx.R3;
            ctx.R4 = Loads.Word(ctx.R3 + 8);
            ctx.R3 = ctx.R0 << 2;
            ctx.R0 = ctx.R0 + 1u;
            Write32(ctx.R2 + ctx.R3, ctx.R4);
            uint tmp_31 = ctx.R0;
            uint val_34 = 4u;
            uint res_19 = tmp_31 - val_34;
            ctx.N = (int)res_19 < 0;
            ctx.Z = res_19 == 0;
            ctx.C = tmp_31 >= val_34;
            ctx.V = ((tmp_31 ^ val_34) & (tmp_31 ^ res_19)) >> 31 != 0;
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02088CECu, true);
                goto L_02088CEC;
            }
            // FUN_0206C298 is called after the snapshot loop. R7 stays the record base and R6 the
            // phase block across it, as the following code expects.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02088CE0u, 1, true) + CPUTiming.FetchCycles(0x02088D00u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206C298u, true);
            ctx.R14 = 0x02088D03u;
            PushActiveCall(0x02088D02u);
            FUN_0206C298(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02088D02u)) return;
            // Builds three offsets from 0x2FD (765). sp+4 and R6 end up as 765 - 61 = 704, and sp
            // ends up as 765 - 73 = 692. Since 704 = 4*176, adding it to a record address reaches
            // offset 0 of the record four slots later; 692 is 704 - 12.
            L_02088D02:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02088D00u, 11, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02088DDCu);
            ctx.R0 = 0x2FDu;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02088DDCu);
            ctx.R6 = 0x2FDu;
            Write32(ctx.R13 + 4, ctx.R0);
            ctx.R0 = ctx.R0 - 61u;
            Write32(ctx.R13 + 4, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02088DDCu);
            ctx.R0 = 0x2FDu;
            ctx.R4 = 0u;
            Write32(ctx.R13, ctx.R0);
            ctx.R0 = ctx.R0 - 73u;
            Write32(ctx.R13, ctx.R0);
            ctx.R6 = ctx.R6 - 61u;
            // For records R4 = 0..2, it skips any record whose +6 byte is zero or whose signed +43
            // byte is -1. For the rest it passes the +61 byte to FUN_0209A2B4, whose R0 result is
            // compared with -1 next.
            L_02088D18:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02088D00u, 4, true) + CPUTiming.FetchCycles(0x02088D20u, 2, true);
            NoteBlock(ctx, 0x02088D18u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02088D18u);
            ctx.R0 = 176u;
            uint val_35 = ctx.R4 * ctx.R0;
            ctx.R0 = val_35;
            ctx.R5 = ctx.R7 + ctx.R0;
            ctx.R0 = Read8(ctx.R5 + 6);
            uint tmp_32 = ctx.R0;
            ctx.Z = tmp_32 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02088D92u, true);
                goto L_02088D92;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02088D20u, 5, true);
            ctx.R0 = 43u;
            ctx.R1 = unchecked((uint)(sbyte)Read8(ctx.R5 + ctx.R0));
            ctx.R0 = ctx.R0 - 44u;
            uint tmp_33 = ctx.R1 - ctx.R0;
            ctx.Z = tmp_33 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02088D92u, true);
                goto L_02088D92;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02088D20u, 5, true);
            ctx.R0 = ctx.R5;
            uint tmp_34 = ctx.R0;
            uint addend_4 = 61u;
            uint res_20 = tmp_34 + addend_4;
            ctx.N = (int)res_20 < 0;
            ctx.Z = res_20 == 0;
            ctx.C = res_20 < tmp_34;
            ctx.V = ((tmp_34 ^ res_20) & (addend_4 ^ res_20)) >> 31 != 0;
            ctx.R0 = res_20;
            ctx.R0 = Read8(ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0209A2B4u, true);
            ctx.R14 = 0x02088D39u;
            PushActiveCall(0x02088D38u);
            FUN_0209A2B4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02088D38u)) return;
            // A result of -1 skips the record. Otherwise R0 becomes the address of the record with
            // the returned index, and that record's +13 byte picks the route: 0 goes to
            // L_02088D56, 1 or 2 to L_02088D6C, and anything else skips.
            L_02088D38:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02088D20u, 4, true);
            ctx.R1 = 0u;
            ctx.R1 = ~ctx.R1;
            uint tmp_35 = ctx.R0 - ctx.R1;
            ctx.Z = tmp_35 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02088D92u, true);
                goto L_02088D92;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02088D40u, 6, true);
            ctx.R1 = 176u;
            uint val_36 = ctx.R0 * ctx.R1;
            ctx.R1 = val_36;
            ctx.R0 = ctx.R7 + ctx.R1;
            ctx.R1 = Read8(ctx.R0 + 13);
            uint tmp_36 = ctx.R1;
            ctx.Z = tmp_36 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02088D56u, true);
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02088D40u, 2, true);
                uint tmp_37 = ctx.R1 - 1u;
                ctx.Z = tmp_37 == 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02088D6Cu, true);
                    goto L_02088D6C;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02088D40u, 2, true);
                uint tmp_38 = ctx.R1 - 2u;
                ctx.Z = tmp_38 == 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02088D6Cu, true);
                    goto L_02088D6C;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02088D40u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02088D92u, true);
                goto L_02088D92;
            }
            // If the returned record's +12 byte is nonzero, the byte at its address + 704 (offset
            // 0 of the record four slots on) is copied into the current record's +61. Only when
            // the current record's own +12 is nonzero does the code go on to L_02088D88.
            L_02088D56:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02088D40u, 3, true);
            ctx.R1 = Read8(ctx.R0 + 12);
            uint tmp_39 = ctx.R1;
            ctx.Z = tmp_39 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02088D92u, true);
                goto L_02088D92;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02088D40u, 2, true) + CPUTiming.FetchCycles(0x02088D60u, 5, true);
            ctx.R1 = Read8(ctx.R0 + ctx.R6);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 61u;
            Write8(ctx.R0, (byte)ctx.R1);
            ctx.R0 = Read8(ctx.R5 + 12);
            uint tmp_40 = ctx.R0;
            ctx.Z = tmp_40 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02088D92u, true);
                goto L_02088D92;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02088D60u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02088D88u, true);
            goto L_02088D88;
            // Reads the byte at the returned record's address minus 692, which is offset 12 of the
            // record four slots back, and skips if it is nonzero. Otherwise it copies the byte at
            // minus 704, offset 0 of that same record, into the current record's +61.
            L_02088D6C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02088D60u, 5, true);
            ctx.R1 = Loads.Word(ctx.R13);
            ctx.R1 = ctx.R0 - ctx.R1;
            ctx.R1 = Read8(ctx.R1);
            uint tmp_41 = ctx.R1;
            ctx.Z = tmp_41 == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02088D92u, true);
                goto L_02088D92;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02088D60u, 5, true) + CPUTiming.FetchCycles(0x02088D80u, 4, true);
            ctx.R1 = Loads.Word(ctx.R13 + 4);
            ctx.R0 = ctx.R0 - ctx.R1;
            ctx.R1 = Read8(ctx.R0);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 61u;
            Write8(ctx.R0, (byte)ctx.R1);
            ctx.R0 = Read8(ctx.R5 + 12);
            uint tmp_42 = ctx.R0;
            ctx.Z = tmp_42 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02088D92u, true);
                goto L_02088D92;
            }
            // Copies the current record's +61 byte to R5 + 765. Since 765 = 4*176 + 61, that is
            // offset 61 of the record four slots further on; for example, record 1 writes into
            // record 5.
            L_02088D88:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02088D80u, 5, true);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 61u;
            ctx.R1 = Read8(ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02088DDCu);
            ctx.R0 = 0x2FDu;
            Write8(ctx.R5 + ctx.R0, (byte)ctx.R1);
            // The signed test R4 < 3 means only records 0, 1 and 2 get this treatment, even though
            // four words were snapshotted.
            L_02088D92:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02088D80u, 3, true);
            ctx.R4 = ctx.R4 + 1u;
            uint tmp_43 = ctx.R4;
            uint val_37 = 3u;
            uint res_21 = tmp_43 - val_37;
            ctx.N = (int)res_21 < 0;
            ctx.Z = res_21 == 0;
            ctx.C = tmp_43 >= val_37;
            ctx.V = ((tmp_43 ^ val_37) & (tmp_43 ^ res_21)) >> 31 != 0;
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02088D18u, true);
                goto L_02088D18;
            }
            L_02088D98:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02088D80u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02088E36u, true);
            goto L_02088E36;
            // Phase 2 handler. R4 still holds 0x021A5C98, so R1 and R3 take the cursor. R0 points
            // at field +43 (0x021A5F13), and the signed byte there for the cursor record decides
            // the route.
            L_02088D9A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02088D80u, 3, true) + CPUTiming.FetchCycles(0x02088DA0u, 2, true);
            ctx.R1 = Loads.Word(ctx.R4 + 24);
            ctx.R5 = 176u;
            ctx.R3 = ctx.R1;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02088DC8u);
            ctx.R0 = 0x021A5F13u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02088DE0u, true);
            L_02088DE0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02088DE0u, 4, true);
            uint val_38 = ctx.R5 * ctx.R3;
            ctx.R3 = val_38;
            ctx.R0 = unchecked((uint)(sbyte)Read8(ctx.R0 + ctx.R3));
            uint tmp_44 = ctx.R0 - 1u;
            ctx.Z = tmp_44 == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02088E24u, true);
                goto L_02088E24;
            }
            // When +43 is 1, the code reads the record's +12 byte through 0x021A5EF4, the base +
            // 12. A nonzero value takes L_02088E14. A zero value looks at the +13 byte of the
            // record at cursor+4 (0x021A5EF5 is the base + 13) and stores 2 into +12 if that byte
            // is 2, and 1 otherwise.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02088DE0u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02088E3Cu);
            ctx.R0 = 0x021A5EF4u;
            ctx.R2 = Read8(ctx.R0 + ctx.R3);
            uint tmp_45 = ctx.R2;
            ctx.Z = tmp_45 == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02088E14u, true);
                goto L_02088E14;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02088DE0u, 7, true);
            ctx.R1 = ctx.R1 + 4u;
            ctx.R2 = ctx.R1;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02088E40u);
            ctx.R1 = 0x021A5EF5u;
            uint val_39 = ctx.R5 * ctx.R2;
            ctx.R2 = val_39;
            ctx.R1 = Read8(ctx.R1 + ctx.R2);
            uint tmp_46 = ctx.R1;
            uint val_40 = 2u;
            uint res_22 = tmp_46 - val_40;
            ctx.Z = res_22 == 0;
            ctx.C = tmp_46 >= val_40;
            ctx.V = ((tmp_46 ^ val_40) & (tmp_46 ^ res_22)) >> 31 != 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02088E02u, true);
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02088DE0u, 1, true) + CPUTiming.FetchCycles(0x02088E00u, 1, true);
                ctx.R1 = 2u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02088E04u, true);
                goto L_02088E04;
            }
            L_02088E02:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02088E00u, 1, true);
            ctx.R1 = 1u;
            // After storing the new +12 value, it loads the cursor record's byte at +0 into R1 and
            // sets R0 = 2 and R2 = 0 as arguments.
            L_02088E04:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02088E00u, 4, true);
            Write8(ctx.R0 + ctx.R3, (byte)ctx.R1);
            ctx.R1 = Read8(ctx.R7 + ctx.R3);
            ctx.R0 = 2u;
            ctx.R2 = 0u;
            // The two paths meet here. R3 is set to 0 and FUN_020987A4 is called with R0-R3, then
            // the phase is set back to 1.
            L_02088E0C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02088E00u, 3, true);
            NoteBlock(ctx, 0x02088E0Cu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02088E0Cu);
            uint val_41 = 0u;
            ctx.N = (int)val_41 < 0;
            ctx.Z = val_41 == 0;
            ctx.R3 = val_41;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020987A4u, true);
            ctx.R14 = 0x02088E13u;
            PushActiveCall(0x02088E12u);
            FUN_020987A4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02088E12u)) return;
            L_02088E12:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02088E00u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02088E32u, true);
            goto L_02088E32;
            // When +12 was nonzero, it clears +12 and calls with R0 = 4 and R1 = the +0 byte of
            // the record four slots on. For example, cursor 1 reads record 5 at the base + 880. R2
            // is already 0 from the clear.
            L_02088E14:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02088E00u, 6, true) + CPUTiming.FetchCycles(0x02088E20u, 2, true);
            ctx.R2 = 0u;
            Write8(ctx.R0 + ctx.R3, (byte)ctx.R2);
            ctx.R1 = ctx.R1 + 4u;
            uint tmp_47 = ctx.R1;
            uint addend_5 = 0u;
            uint res_23 = tmp_47 + addend_5;
            ctx.C = res_23 < tmp_47;
            ctx.V = ((tmp_47 ^ res_23) & (addend_5 ^ res_23)) >> 31 != 0;
            ctx.R3 = res_23;
            uint val_42 = ctx.R5 * ctx.R3;
            ctx.R3 = val_42;
            ctx.R0 = 4u;
            ctx.R1 = Read8(ctx.R7 + ctx.R3);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02088E0Cu, true);
            goto L_02088E0C;
            // When +43 is not 1, it calls FUN_02098AD4 with the cursor and 0, then advances the
            // cursor by one. The add of 0 before the call only copies R1 into R0.
            L_02088E24:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02088E20u, 4, true);
            uint tmp_48 = ctx.R1;
            uint addend_6 = 0u;
            uint res_24 = tmp_48 + addend_6;
            ctx.C = res_24 < tmp_48;
            ctx.V = ((tmp_48 ^ res_24) & (addend_6 ^ res_24)) >> 31 != 0;
            ctx.R0 = res_24;
            uint val_43 = 0u;
            ctx.N = (int)val_43 < 0;
            ctx.Z = val_43 == 0;
            ctx.R1 = val_43;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02098AD4u, true);
            ctx.R14 = 0x02088E2Du;
            PushActiveCall(0x02088E2Cu);
            FUN_02098AD4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02088E2Cu)) return;
            L_02088E2C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02088E20u, 3, true);
            ctx.R0 = Loads.Word(ctx.R4 + 24);
            uint tmp_49 = ctx.R0;
            uint addend_7 = 1u;
            uint res_25 = tmp_49 + addend_7;
            ctx.C = res_25 < tmp_49;
            ctx.V = ((tmp_49 ^ res_25) & (addend_7 ^ res_25)) >> 31 != 0;
            ctx.R0 = res_25;
            Write32(ctx.R4 + 24, ctx.R0);
            // Every phase 2 route ends here by storing 1 to the phase word, so the next call goes
            // back to the phase 1 search.
            L_02088E32:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02088E20u, 2, true);
            uint val_44 = 1u;
            ctx.N = (int)val_44 < 0;
            ctx.Z = val_44 == 0;
            ctx.R0 = val_44;
            Write32(ctx.R6, ctx.R0);
            // This is the shared epilogue. It releases the 52-byte frame, restores R4-R7 from the
            // prologue's push and takes the saved R14 as the next PC, giving back cycles for the
            // sequential loads.
            L_02088E36:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02088E20u, 2, true);
            ctx.R13 = ctx.R13 + 52u;      // add sp, sp, #0x34
            uint address_3 = ctx.R13;
            uint addr = address_3;
            ctx.R4 = Read32(addr);
            ctx.R5 = Read32(addr + 4);
            ctx.R6 = Read32(addr + 8);
            ctx.R7 = Read32(addr + 12);
            uint next_pc = Read32(addr + 16);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 5, false);
            ctx.R13 = address_3 + 20u;
            Scheduler.Cycles += CPUTiming.JumpCycles(next_pc, (next_pc & 0x1u) != 0);
            // The usual case: the popped address equals the return address captured at entry, so
            // the method returns.
            if ((next_pc & 0xFFFFFFFEu) == _pcTargetMask) goto L__return;
            // A popped address that matches a label in this method continues there, as a Thumb pop
            // into PC would.
            switch (next_pc & 0xFFFFFFFEu) {
                case 0x02088AE0u: goto L_02088AE0;
                case 0x02088B06u: goto L_02088B06;
                case 0x02088B16u: goto L_02088B16;
                case 0x02088B18u: goto L_02088B18;
                case 0x02088B22u: goto L_02088B22;
                case 0x02088B46u: goto L_02088B46;
                case 0x02088B50u: goto L_02088B50;
                case 0x02088B64u: goto L_02088B64;
                case 0x02088B66u: goto L_02088B66;
                case 0x02088B6Eu: goto L_02088B6E;
                case 0x02088B7Au: goto L_02088B7A;
                case 0x02088B8Eu: goto L_02088B8E;
                case 0x02088BB2u: goto L_02088BB2;
                case 0x02088BB6u: goto L_02088BB6;
                case 0x02088BC0u: goto L_02088BC0;
                case 0x02088BC2u: goto L_02088BC2;
                case 0x02088BC4u: goto L_02088BC4;
                case 0x02088BC8u: goto L_02088BC8;
                case 0x02088C08u: goto L_02088C08;
                case 0x02088C10u: goto L_02088C10;
                case 0x02088C2Au: goto L_02088C2A;
                case 0x02088C36u: goto L_02088C36;
                case 0x02088C3Au: goto L_02088C3A;
                case 0x02088C3Cu: goto L_02088C3C;
                case 0x02088C5Eu: goto L_02088C5E;
                case 0x02088C78u: goto L_02088C78;
                case 0x02088C92u: goto L_02088C92;
                case 0x02088CAEu: goto L_02088CAE;
                case 0x02088CB0u: goto L_02088CB0;
                case 0x02088CB8u: goto L_02088CB8;
                case 0x02088CCCu: goto L_02088CCC;
                case 0x02088CD2u: goto L_02088CD2;
                case 0x02088CDEu: goto L_02088CDE;
                case 0x02088CE0u: goto L_02088CE0;
                case 0x02088CECu: goto L_02088CEC;
                case 0x02088D18u: goto L_02088D18;
                case 0x02088D56u: goto L_02088D56;
                case 0x02088D6Cu: goto L_02088D6C;
                case 0x02088D88u: goto L_02088D88;
                case 0x02088D92u: goto L_02088D92;
                case 0x02088D98u: goto L_02088D98;
                case 0x02088D9Au: goto L_02088D9A;
                case 0x02088DE0u: goto L_02088DE0;
                case 0x02088E02u: goto L_02088E02;
                case 0x02088E04u: goto L_02088E04;
                case 0x02088E0Cu: goto L_02088E0C;
                case 0x02088E14u: goto L_02088E14;
                case 0x02088E24u: goto L_02088E24;
                case 0x02088E32u: goto L_02088E32;
                case 0x02088E36u: goto L_02088E36;
            }
            // The range test covers 0x02088AD2 up to 0x02088E43, since 0x02088AD2 + 0x372 =
            // 0x02088E44. An address in that range that is not a label throws JumpError; any other
            // address goes to IndirectJump, and then TailJump goes back to the caller.
            if ((next_pc & 0xFFFFFFFEu) - 0x02088AD2u < 0x372u) throw JumpError("FUN_02088AD0", 0x02088E38u, next_pc);
            uint _returnReg = ctx.R14;
            LibRecomp.ARM9.Recomp.IndirectJump(ctx, next_pc);
            LibRecomp.ARM9.Recomp.TailJump(ctx, _returnReg, _pcTargetMask);
            // Copies bit 0 of the popped PC into CPSR bit 5 (0x20), the Thumb state bit, so the
            // return takes up the caller in ARM or Thumb state as the address requires.
            L__return:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((next_pc & 1u) << 5), 0xFF);
        }
    }
}
