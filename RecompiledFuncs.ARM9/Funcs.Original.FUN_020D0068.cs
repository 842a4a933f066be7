/*
 * Runs one guest Thumb routine on the emulated ARM9. R0 on entry points to an object, and the
 * routine only does work when bit 0 of the object's halfword at offset 22 is set: it clears that
 * bit, then calls one of several routines with the object's signed halfwords at offsets 8, 10, 12
 * and 14 as arguments. When bit 2 of that halfword is set, it first walks a zero-terminated
 * halfword list reached through offset 152 and sums per-entry values from two helper calls. That
 * sum becomes a negative half offset that shifts the offset-8 argument. A flag in stack slot 16,
 * derived from the word at offset 16, chooses between a table entry and a path that calls through
 * a function pointer. Every path leaves through L19, and the resume table at entry lets an unwound
 * call re-enter at the label just after that call.
 */
using System;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// All guest state arrives through ctx registers and flags plus emulated memory; R5
            /// holds the object pointer for the whole body, and R6, R7, R4 change meaning between
            /// paths as noted below.
            /// </summary>
            public static void FUN_020D0068(LibRecomp.RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry(34406504u);
                // Keeps the caller's return address with the Thumb bit cleared; the epilogue
                // compares the popped return target against it to choose between an ordinary
                // return and a dispatched jump.
                uint @as = (uint)(unchecked((int)(ctx.R14 & 4294967294u)));

                // Each candidate address is either a branch target or the instruction after a call
                // site; on a match control jumps to that label and skips the prologue and the
                // entry block charging below.
                if (LibRecomp.ARM9.Recomp.HasPendingResume)
                {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34406520u)) goto L0;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34406568u)) goto L1;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34406604u)) goto L2;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34406614u)) goto L3;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34406624u)) goto L4;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34406636u)) goto L5;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34406642u)) goto L6;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34406656u)) goto L7;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34406662u)) goto L8;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34406682u)) goto L9;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34406698u)) goto L10;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34406714u)) goto L11;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34406744u)) goto L12;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34406746u)) goto L13;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34406794u)) goto L14;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34406816u)) goto L15;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34406858u)) goto L16;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34406860u)) goto L17;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34406890u)) goto L18;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34406922u)) goto L19;
                }

                // Charges the first fetched instructions to the scheduler, then services any due
                // events before the body runs.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34406496u, 7, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34406504u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34406504u);
                }
                // push.w {r4, r5, r6, r7, r14}
                // STMDB SP!, {r4..r7, lr}
                uint by = ctx.R13;
                // Start of the push area, 20 bytes below SP, where r4..r7 and lr land at ascending
                // addresses as STMDB leaves them.
                uint @do = by - 4 * 5;
                NTRModern.ARM9.Memory.Write32(@do, ctx.R4);
                NTRModern.ARM9.Memory.Write32(@do + 4, ctx.R5);
                NTRModern.ARM9.Memory.Write32(@do + 8, ctx.R6);
                NTRModern.ARM9.Memory.Write32(@do + 12, ctx.R7);
                NTRModern.ARM9.Memory.Write32(@do + 16, ctx.R14);
                // Reduces the charged cycles by the amount SequentialSaving gives for the five
                // consecutive word stores.
                NTRModern.ARM9.Scheduler.Cycles -= (long)LibRecomp.ARM9.CPUTiming.SequentialSaving(@do, 5, true);
                // SP ends 56 below its entry value: 20 bytes for the saved registers and 36 for
                // nine local word slots at offsets 0 to 32. Slots 0 and 4 carry the fifth and
                // sixth arguments of the calls below.
                ctx.R13 = by - (uint)(4 * 5); ctx.R13 = ctx.R13 - (uint)36;
                uint @if = ctx.R0;
                uint @in = (uint)(0);
                // R5 = R0 + 0 copies the object pointer; adding zero can never overflow, so V ends
                // false.
                uint @is = (uint)(@if + @in); ctx.V = ((int)(((@if ^ @is) & (@in ^ @is))) < 0);
                ctx.R5 = @is;
                // R1 keeps the whole halfword so L0 can clear bit 0 and store the rest back
                // unchanged.
                ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R5 + (uint)22);
                // Shifting left 31 and then right 31 isolates bit 0 of the halfword; Z is set when
                // that bit is clear.
                ctx.R0 = ctx.R1 << (int)31;
                uint on = ctx.R0 >> (int)31; ctx.N = ((int)(on) < 0); ctx.Z = (on == 0);
                // Carry out of the right shift is bit 30, which the left shift by 31 always
                // cleared, so C ends false here.
                ctx.C = (ctx.R0 & 0x40000000) != 0;
                ctx.R0 = on;
                // Bit 0 set continues at L0; bit 0 clear goes straight to the epilogue with R0 = 0
                // and nothing written.
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34406520u, true);
                goto L0;
                }

                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34406496u, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34406922u, true);
            goto L19;
L0:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34406496u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34406528u, 13, true);
                // Clears bit 0 of the offset-22 halfword and stores it back, keeping the other
                // bits loaded at entry.
                ctx.R0 = (uint)(1);
                ctx.R1 = ctx.R1 & ~ctx.R0;
                NTRModern.ARM9.Memory.Write16(ctx.R5 + (uint)22, (ushort)ctx.R1);
                ctx.R0 = (uint)(20);
                // Signed index from offset 20; it selects word index+12 here and word index+14 on
                // the L1 and L13 paths, both from the same literal table base.
                ctx.R0 = (uint)(LibRecomp.ARM9.Loads.SignedHalfword(ctx.R5 + ctx.R0));
                // R4 = 0 is the default offset added to the offset-8 argument whenever the bit-2
                // list walk does not run.
                ctx.R4 = (uint)(0);
                ctx.R1 = ctx.R0;
                ctx.R1 = ctx.R1 + (uint)(12);
                // Byte offset of table word index+12; for example, index 3 gives (3+12)*4 = 60.
                // The loaded word in R6 is passed as R0 to later calls and dereferenced at +16 and
                // +20 in L2.
                ctx.R2 = ctx.R1 << (int)2;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34406928u);
                ctx.R1 = (uint)(34741516);
                ctx.R6 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R1 + ctx.R2));
                ctx.R1 = (uint)(0);
                // Stack slot 16 is a flag that starts at 0 and is set to 1 only by the mask test
                // below.
                NTRModern.ARM9.Memory.Write32(ctx.R13 + (uint)16, ctx.R1);
                ctx.R1 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R5 + (uint)16));
                // Subtracting 16 and testing unsigned above 13 lets only values 16 to 29 reach the
                // mask test; anything below 16 wraps to a large number and skips. For example, 20
                // gives R1 = 4, which is not above 13, so it falls through.
                ctx.R1 = ctx.R1 - (uint)(16);
                uint on1 = ctx.R1;
                uint off = (uint)(13);
                uint on2 = (uint)(on1 - off); ctx.Z = (on2 == 0); ctx.C = (on1 >= off);

                // C set with Z clear is the unsigned higher-than condition.
                if (ctx.C && !ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34406568u, true);
                goto L1;
                }

                NTRModern.ARM9.Scheduler.Cycles += (long)1 + LibRecomp.ARM9.CPUTiming.FetchCycles(34406528u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34406560u, 3, true);
                ctx.R3 = (uint)(1);
                // Builds a single-bit mask; R1 is at most 13 here, so for example R1 = 4 gives R3
                // = 16.
                ctx.R3 = LibRecomp.Shifter.LSL(ctx.R3, ctx.R1 & 0xFF);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34406932u);
                ctx.R1 = (uint)(9361);
                ctx.R2 = (uint)(1);
                // Tests that single bit against the literal mask 9361; only when the bit is in the
                // mask does the flag in slot 16 become 1.
                uint on3 = ctx.R1 & ctx.R3; ctx.Z = (on3 == 0);

                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34406568u, true);
                goto L1;
                }

                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34406560u, 1, true);
                NTRModern.ARM9.Memory.Write32(ctx.R13 + (uint)16, ctx.R2);
L1:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34406560u, 4, true);
                ctx.R1 = (uint)(LibRecomp.ARM9.Loads.Halfword(ctx.R5 + (uint)22));
                // Shifting left 29 and right 31 isolates bit 2 of the reloaded halfword; when it
                // is clear the list walk is skipped and L10 runs with R4 = 0.
                ctx.R1 = ctx.R1 << (int)29;
                uint on4 = ctx.R1 >> (int)31; ctx.Z = (on4 == 0);
                ctx.R1 = on4;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34406698u, true);
                goto L10;
                }

                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34406560u, 4, true);
                // The flag in slot 16 picks where slot 8 and slot 28 come from: table word
                // index+14 with a literal base when set, or the R6 entry when clear.
                ctx.R1 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R13 + (uint)16));
                ctx.R7 = (uint)(0);
                uint on5 = ctx.R1; ctx.Z = (on5 == 0);
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34406604u, true);
                goto L2;
                }

                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34406560u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34406592u, 6, true);
                // Loads table word index+14, follows its pointer at +20, and stores the signed
                // byte at +28 into slot 8; the literal loaded into R0 becomes slot 28 at L3.
                ctx.R0 = ctx.R0 + (uint)(14);
                ctx.R1 = ctx.R0 << (int)2;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34406928u);
                ctx.R0 = (uint)(34741516);
                ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R0 + ctx.R1));
                ctx.R1 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R0 + (uint)20));
                ctx.R0 = (uint)(28);
                ctx.R0 = (uint)((sbyte)NTRModern.ARM9.Memory.Read8(ctx.R1 + ctx.R0));
                NTRModern.ARM9.Memory.Write32(ctx.R13 + (uint)8, ctx.R0);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34406936u);
                ctx.R0 = (uint)(34740012);

                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34406614u, true);
                goto L3;
                }
L2:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34406592u, 5, true);
                // On the flag-clear path, the same signed byte at +28 comes through R6's pointer
                // at +20, and slot 28 comes from R6's word at +16.
                ctx.R1 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R6 + (uint)20));
                ctx.R0 = (uint)(28);
                ctx.R0 = (uint)((sbyte)NTRModern.ARM9.Memory.Read8(ctx.R1 + ctx.R0));
                NTRModern.ARM9.Memory.Write32(ctx.R13 + (uint)8, ctx.R0);
                ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R6 + (uint)16));
L3:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34406592u, 5, true);
                // Slot 28 holds the base pointer given to both loop helpers. R4, loaded from the
                // word at offset 152, becomes the cursor over halfword entries, and R7, zeroed
                // earlier, is the running sum. Jumping to L9 tests the first entry before any
                // iteration, so a list whose first halfword is 0 leaves the sum at 0.
                NTRModern.ARM9.Memory.Write32(ctx.R13 + (uint)28, ctx.R0);
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + (uint)(152);
                ctx.R4 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R0));

                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34406682u, true);
            goto L9;
L4:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34406624u, 4, true);
                // L4 is the loop head, so pending events are serviced on every iteration of the
                // list walk as well as at entry.
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34406624u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34406624u);
                }
                // Slot 12 receives the base from slot 28 plus 4, unless the base is zero, in which
                // case it stays zero; a base of 0x1000 gives 0x1004.
                ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R13 + (uint)28));
                NTRModern.ARM9.Memory.Write32(ctx.R13 + (uint)12, ctx.R0);
                uint ein = ctx.R0;
                uint eio = (uint)(0);
                uint eip = (uint)(ein - eio); ctx.N = ((int)(eip) < 0); ctx.Z = (eip == 0); ctx.C = (ein >= eio); ctx.V = ((int)(((ein ^ eio) & (ein ^ eip))) < 0);

                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34406636u, true);
                goto L5;
                }

                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34406624u, 2, true);
                uint eiq = ctx.R0;
                uint eir = (uint)(4);
                uint eis = (uint)(eiq + eir); ctx.N = ((int)(eis) < 0); ctx.Z = (eis == 0); ctx.C = (eis < eiq); ctx.V = ((int)(((eiq ^ eis) & (eir ^ eis))) < 0);
                ctx.R0 = eis;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + (uint)12, ctx.R0);
L5:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34406624u, 3, true);
                ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R13 + (uint)12));

                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33666764u, true);
                // Calls FUN_0201B6CC with R0 = slot 12 and R1 = the current list halfword loaded
                // at L9. R14 is the next instruction address with the Thumb bit set. If an unwind
                // is in progress afterwards and TryResumeAt does not accept this call site, the
                // routine returns at once without popping its frame.
                ctx.R14 = 34406643u; LibRecomp.ARM9.Recomp.PushActiveCall(34406642u); Funcs.FUN_0201B6CC(ctx); LibRecomp.ARM9.Recomp.PopActiveCall(); if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34406642u)) return;
L6:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34406624u, 4, true);
                // The result is compared with 65535. When it differs it is kept as R1; when it
                // equals 65535, R1 is replaced by the halfword at offset 2 of the structure whose
                // address is the first word at slot 12's address.
                ctx.R1 = ctx.R0;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34406940u);
                ctx.R0 = (uint)(65535);
                uint eit = ctx.R1;
                uint eiu = ctx.R0;
                uint eiv = (uint)(eit - eiu); ctx.N = ((int)(eiv) < 0); ctx.Z = (eiv == 0); ctx.C = (eit >= eiu); ctx.V = ((int)(((eit ^ eiu) & (eit ^ eiv))) < 0);

                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34406656u, true);
                goto L7;
                }

                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34406624u, 3, true);
                ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R13 + (uint)12));
                ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R0));
                ctx.R1 = (uint)(LibRecomp.ARM9.Loads.Halfword(ctx.R0 + (uint)2));
L7:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34406656u, 3, true);
                ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R13 + (uint)12));

                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33666808u, true);
                // Calls FUN_0201B6F8 with R0 = slot 12 and the R1 chosen above; the pointer it
                // returns in R0 is read at +2 in L8.
                ctx.R14 = 34406663u; LibRecomp.ARM9.Recomp.PushActiveCall(34406662u); Funcs.FUN_0201B6F8(ctx); LibRecomp.ARM9.Recomp.PopActiveCall(); if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34406662u)) return;
L8:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34406656u, 10, true);
                ctx.R1 = (uint)(2);
                // Signed byte at result+2 is added to slot 8 and truncated to a signed 16-bit
                // value, then added to R7 and truncated again. For example, byte 6 and slot 8
                // value 1 give 7, moving R7 from 10 to 17.
                ctx.R1 = (uint)((sbyte)NTRModern.ARM9.Memory.Read8(ctx.R0 + ctx.R1));
                ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R13 + (uint)8));
                // Advances the cursor to the next halfword entry.
                ctx.R4 = ctx.R4 + (uint)(2);
                ctx.R0 = ctx.R0 + ctx.R1;
                ctx.R0 = ctx.R0 << (int)16;
                ctx.R0 = (uint)(((int)(ctx.R0)) >> (int)16);
                ctx.R0 = ctx.R7 + ctx.R0;
                ctx.R0 = ctx.R0 << (int)16;
                ctx.R7 = (uint)(((int)(ctx.R0)) >> (int)16);
L9:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34406656u, 3, true);
                // A zero halfword ends the list; any other value runs another iteration from L4.
                ctx.R1 = (uint)(LibRecomp.ARM9.Loads.Halfword(ctx.R4));
                uint eiw = ctx.R1;
                ctx.Z = (eiw == 0);

                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34406624u, true);
                goto L4;
                }

                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34406688u, 5, true);
                ctx.R1 = (uint)(0);
                // Turns the sum into R4 = -(R7)/2, truncated toward zero, as a signed 16-bit
                // value. Adding the sign bit before the shift makes odd negatives round toward
                // zero. For example, R7 = 11 gives R1 = -11, then -10, and shifting left 15 and
                // arithmetically right 16 yields -5. R7 = 0 gives 0.
                ctx.R1 = ctx.R1 - ctx.R7;
                ctx.R0 = ctx.R1 >> (int)31;
                ctx.R0 = ctx.R1 + ctx.R0;
                ctx.R0 = ctx.R0 << (int)15;
                ctx.R4 = (uint)(((int)(ctx.R0)) >> (int)16);
L10:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34406688u, 4, true);
                ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Halfword(ctx.R5 + (uint)22));
                // Bit 1 of the offset-22 halfword, together with a nonzero signed halfword at
                // offset 156, sends control to L13; otherwise L11 runs.
                ctx.R0 = ctx.R0 << (int)30;
                uint on6 = ctx.R0 >> (int)31; ctx.Z = (on6 == 0);
                ctx.R0 = on6;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34406714u, true);
                goto L11;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34406688u, 4, true);
                ctx.R0 = (uint)(156);
                ctx.R0 = (uint)(LibRecomp.ARM9.Loads.SignedHalfword(ctx.R5 + ctx.R0));
                uint eiz = ctx.R0;
                ctx.Z = (eiz == 0);
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34406746u, true);
                goto L13;
                }
L11:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34406688u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34406720u, 12, true);
                // L11 argument setup for FUN_0205221C: R0 = R6, R1 = the offset-8 halfword plus
                // R4, R2 = the offset-10 halfword, R3 = the offset-12 halfword, slot 0 = the
                // offset-14 halfword, and slot 4 = 0.
                ctx.R0 = (uint)(14);
                ctx.R0 = (uint)(LibRecomp.ARM9.Loads.SignedHalfword(ctx.R5 + ctx.R0));
                ctx.R1 = (uint)(8);
                ctx.R2 = (uint)(10);
                NTRModern.ARM9.Memory.Write32(ctx.R13 + (uint)0, ctx.R0);
                ctx.R0 = (uint)(0);
                NTRModern.ARM9.Memory.Write32(ctx.R13 + (uint)4, ctx.R0);
                ctx.R1 = (uint)(LibRecomp.ARM9.Loads.SignedHalfword(ctx.R5 + ctx.R1));
                ctx.R3 = (uint)(12);
                ctx.R2 = (uint)(LibRecomp.ARM9.Loads.SignedHalfword(ctx.R5 + ctx.R2));
                ctx.R3 = (uint)(LibRecomp.ARM9.Loads.SignedHalfword(ctx.R5 + ctx.R3));
                ctx.R0 = ctx.R6;
                uint ejc = ctx.R1;
                uint ejd = ctx.R4;
                uint eje = (uint)(ejc + ejd); ctx.N = ((int)(eje) < 0); ctx.Z = (eje == 0); ctx.C = (eje < ejc); ctx.V = ((int)(((ejc ^ eje) & (ejd ^ eje))) < 0);
                ctx.R1 = eje;

                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33890844u, true);
                ctx.R14 = 34406745u; LibRecomp.ARM9.Recomp.PushActiveCall(34406744u); Funcs.FUN_0205221C(ctx); LibRecomp.ARM9.Recomp.PopActiveCall(); if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34406744u)) return;
L12:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34406720u, 1, true);

                // After the L11 call the routine goes straight to the epilogue.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34406922u, true);
            goto L19;
L13:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34406720u, 3, true);
                // With the flag in slot 16 clear, L17 runs the same FUN_0205221C call as L11 and
                // then a second call.
                ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R13 + (uint)16));
                uint ejf = ctx.R0;
                ctx.Z = ((int)(ejf) == 0);
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34406860u, true);
                goto L17;
                }

                // Reloads table word index+14 and keeps its pointer at +20 in R7. The offset-12,
                // offset-10 and offset-8 halfwords go to slots 20, 24 and 32, and the offset-14
                // halfword goes to R6, because the call below may change R0 to R3 while R4 to R7
                // and the slots survive it.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34406752u, 16, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34406784u, 5, true);
                ctx.R0 = (uint)(20);
                ctx.R0 = (uint)(LibRecomp.ARM9.Loads.SignedHalfword(ctx.R5 + ctx.R0));
                ctx.R0 = ctx.R0 + (uint)(14);
                ctx.R1 = ctx.R0 << (int)2;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34406928u);
                ctx.R0 = (uint)(34741516);
                ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R0 + ctx.R1));
                ctx.R7 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R0 + (uint)20));
                ctx.R0 = (uint)(14);
                ctx.R6 = (uint)(LibRecomp.ARM9.Loads.SignedHalfword(ctx.R5 + ctx.R0));
                ctx.R0 = (uint)(12);
                ctx.R0 = (uint)(LibRecomp.ARM9.Loads.SignedHalfword(ctx.R5 + ctx.R0));
                NTRModern.ARM9.Memory.Write32(ctx.R13 + (uint)20, ctx.R0);
                ctx.R0 = (uint)(10);
                ctx.R0 = (uint)(LibRecomp.ARM9.Loads.SignedHalfword(ctx.R5 + ctx.R0));
                NTRModern.ARM9.Memory.Write32(ctx.R13 + (uint)24, ctx.R0);
                ctx.R0 = (uint)(8);
                ctx.R0 = (uint)(LibRecomp.ARM9.Loads.SignedHalfword(ctx.R5 + ctx.R0));
                NTRModern.ARM9.Memory.Write32(ctx.R13 + (uint)32, ctx.R0);
                uint ejg = ctx.R7;
                uint ejh = (uint)(4);
                uint eji = (uint)(ejg + ejh); ctx.N = ((int)(eji) < 0); ctx.Z = (eji == 0); ctx.C = (eji < ejg); ctx.V = ((int)(((ejg ^ eji) & (ejh ^ eji))) < 0);
                ctx.R0 = eji;

                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33917556u, true);
                // Calls FUN_02058A74 with R0 = R7+4; its result is not read afterwards, since L14
                // reloads R0.
                ctx.R14 = 34406795u; LibRecomp.ARM9.Recomp.PushActiveCall(34406794u); Funcs.FUN_02058A74(ctx); LibRecomp.ARM9.Recomp.PopActiveCall(); if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34406794u)) return;
L14:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34406784u, 11, true);
                ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R13 + (uint)20));
                ctx.R2 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R13 + (uint)32));
                NTRModern.ARM9.Memory.Write32(ctx.R13 + (uint)0, ctx.R0);
                NTRModern.ARM9.Memory.Write32(ctx.R13 + (uint)4, ctx.R6);
                // The call target is the word at +8 of the structure whose address is stored at
                // R7+24. Arguments: R0 = R7+4, R1 = 0, R2 = the offset-8 halfword plus R4, R3 =
                // the offset-10 halfword, slot 0 = the offset-12 halfword, and slot 4 = the
                // offset-14 halfword.
                ctx.R6 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R7 + (uint)24));
                ctx.R3 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R13 + (uint)24));
                ctx.R6 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R6 + (uint)8));
                ctx.R0 = ctx.R7 + (uint)(4);
                ctx.R1 = (uint)(0);
                uint ejj = ctx.R2;
                uint ejk = ctx.R4;
                uint ejl = (uint)(ejj + ejk); ctx.N = ((int)(ejl) < 0); ctx.Z = (ejl == 0); ctx.C = (ejl < ejj); ctx.V = ((int)(((ejj ^ ejl) & (ejk ^ ejl))) < 0);
                ctx.R2 = ejl;
                uint ejm = ctx.R6;

                // JumpCycles is told the target's state from its bit 0, and LookupFunc resolves
                // the runtime address to the routine to run.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(ejm, (ejm & 1) != 0);
                ctx.R14 = 34406817;
                LibRecomp.ARM9.Recomp.LookupFunc(ejm)(ctx); if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34406816u)) return;
L15:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34406816u, 5, true);
                // A zero word at offset 152 skips the FUN_0205BA4C call and returns.
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + (uint)(152);
                ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R0));
                uint ejn = ctx.R0;
                uint ejo = (uint)(0);
                uint ejp = (uint)(ejn - ejo); ctx.N = ((int)(ejp) < 0); ctx.Z = (ejp == 0); ctx.C = (ejn >= ejo); ctx.V = ((int)(((ejn ^ ejo) & (ejn ^ ejp))) < 0);

                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34406922u, true);
                goto L19;
                }

                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34406816u, 11, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34406848u, 5, true);
                // Slot 0 receives the low four bits of the offset-16 word; sign-extending a value
                // from 0 to 15 as a byte leaves it unchanged. Slot 4 receives the nonzero word
                // from offset 152.
                ctx.R2 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R5 + (uint)16));
                ctx.R1 = (uint)(15);
                ctx.R1 = ctx.R1 & ctx.R2;
                ctx.R1 = ctx.R1 << (int)24;
                ctx.R1 = (uint)(((int)(ctx.R1)) >> (int)24);
                NTRModern.ARM9.Memory.Write32(ctx.R13 + (uint)0, ctx.R1);
                NTRModern.ARM9.Memory.Write32(ctx.R13 + (uint)4, ctx.R0);
                ctx.R2 = (uint)(8);
                ctx.R2 = (uint)(LibRecomp.ARM9.Loads.SignedHalfword(ctx.R5 + ctx.R2));
                ctx.R3 = (uint)(10);
                ctx.R3 = (uint)(LibRecomp.ARM9.Loads.SignedHalfword(ctx.R5 + ctx.R3));
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34406936u);
                ctx.R1 = (uint)(34740012);
                // FUN_0205BA4C gets R0 = the R7 pointer, R1 = a literal address, R2 = the offset-8
                // halfword plus R4, and R3 = the offset-10 halfword.
                ctx.R0 = ctx.R7;
                uint ejq = ctx.R2;
                uint ejr = ctx.R4;
                uint ejs = (uint)(ejq + ejr); ctx.N = ((int)(ejs) < 0); ctx.Z = (ejs == 0); ctx.C = (ejs < ejq); ctx.V = ((int)(((ejq ^ ejs) & (ejr ^ ejs))) < 0);
                ctx.R2 = ejs;

                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33929804u, true);
                ctx.R14 = 34406859u; LibRecomp.ARM9.Recomp.PushActiveCall(34406858u); Funcs.FUN_0205BA4C(ctx); LibRecomp.ARM9.Recomp.PopActiveCall(); if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34406858u)) return;
L16:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34406848u, 1, true);

                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34406922u, true);
            goto L19;
L17:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34406848u, 10, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34406880u, 5, true);
                ctx.R0 = (uint)(14);
                ctx.R0 = (uint)(LibRecomp.ARM9.Loads.SignedHalfword(ctx.R5 + ctx.R0));
                ctx.R1 = (uint)(8);
                // R7 = 10 serves as the offset of the offset-10 halfword here, and L18 reuses it
                // for the same load, so it must not change between the two calls.
                ctx.R7 = (uint)(10);
                NTRModern.ARM9.Memory.Write32(ctx.R13 + (uint)0, ctx.R0);
                ctx.R0 = (uint)(0);
                NTRModern.ARM9.Memory.Write32(ctx.R13 + (uint)4, ctx.R0);
                ctx.R1 = (uint)(LibRecomp.ARM9.Loads.SignedHalfword(ctx.R5 + ctx.R1));
                ctx.R3 = (uint)(12);
                ctx.R2 = (uint)(LibRecomp.ARM9.Loads.SignedHalfword(ctx.R5 + ctx.R7));
                ctx.R3 = (uint)(LibRecomp.ARM9.Loads.SignedHalfword(ctx.R5 + ctx.R3));
                // R0 = R6, which on this path is table word index+12 from L0; the remaining
                // arguments match L11.
                ctx.R0 = ctx.R6;
                uint ejt = ctx.R1;
                uint eju = ctx.R4;
                uint ejv = (uint)(ejt + eju); ctx.N = ((int)(ejv) < 0); ctx.Z = (ejv == 0); ctx.C = (ejv < ejt); ctx.V = ((int)(((ejt ^ ejv) & (eju ^ ejv))) < 0);
                ctx.R1 = ejv;

                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33890844u, true);
                ctx.R14 = 34406891u; LibRecomp.ARM9.Recomp.PushActiveCall(34406890u); Funcs.FUN_0205221C(ctx); LibRecomp.ARM9.Recomp.PopActiveCall(); if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34406890u)) return;
L18:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34406880u, 5, true);
                // A zero word at offset 152 skips the FUN_02052030 call and returns.
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + (uint)(152);
                ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R0));
                uint ejw = ctx.R0;
                uint ejx = (uint)(0);
                uint ejy = (uint)(ejw - ejx); ctx.N = ((int)(ejy) < 0); ctx.Z = (ejy == 0); ctx.C = (ejw >= ejx); ctx.V = ((int)(((ejw ^ ejx) & (ejw ^ ejy))) < 0);
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34406922u, true);
                goto L19;
                }

                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34406880u, 6, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34406912u, 5, true);
                // FUN_02052030 gets R0 = R6, R1 = the offset-8 halfword plus R4, R2 = the
                // offset-10 halfword through R7, and slot 0 = the word at offset 152.
                NTRModern.ARM9.Memory.Write32(ctx.R13 + (uint)0, ctx.R0);
                ctx.R1 = (uint)(8);
                ctx.R1 = (uint)(LibRecomp.ARM9.Loads.SignedHalfword(ctx.R5 + ctx.R1));
                ctx.R3 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R5 + (uint)16));
                ctx.R2 = (uint)(LibRecomp.ARM9.Loads.SignedHalfword(ctx.R5 + ctx.R7));
                // Shifting left 24 and then logically right 24 keeps only the low byte of the
                // offset-16 word; for example, 0x1234 gives R3 = 0x34.
                ctx.R3 = ctx.R3 << (int)24;
                ctx.R0 = ctx.R6; uint ejz = ctx.R1; uint eka = ctx.R4; uint ekb = (uint)(ejz + eka); ctx.N = ((int)(ekb) < 0); ctx.Z = (ekb == 0); ctx.C = (ekb < ejz); ctx.V = ((int)(((ejz ^ ekb) & (eka ^ ekb))) < 0);
                ctx.R1 = ekb;
                uint on7 = ctx.R3 >> (int)24; ctx.N = ((int)(on7) < 0); ctx.Z = (on7 == 0); ctx.C = (ctx.R3 & 0x00800000) != 0;
                ctx.R3 = on7;

                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33890352u, true);
                ctx.R14 = 34406923u; LibRecomp.ARM9.Recomp.PushActiveCall(34406922u); Funcs.FUN_02052030(ctx); LibRecomp.ARM9.Recomp.PopActiveCall(); if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34406922u)) return;
L19:
                NTRModern.ARM9.Scheduler.Cycles += (long)1 + LibRecomp.ARM9.CPUTiming.FetchCycles(34406912u, 2, true); ctx.R13 = ctx.R13 + (uint)36; // pop.w {r4, r5, r6, r7, pc}
                uint ekc = ctx.R13;
                uint ekd = (uint)(ekc);
                // Restores r4..r7 from the layout the prologue wrote; the fifth word, eke, is the
                // return target.
                ctx.R4 = NTRModern.ARM9.Memory.Read32(ekd);
                ctx.R5 = NTRModern.ARM9.Memory.Read32((uint)(ekd + 4 * 1));
                ctx.R6 = NTRModern.ARM9.Memory.Read32((uint)(ekd + 4 * 2));
                ctx.R7 = NTRModern.ARM9.Memory.Read32((uint)(ekd + 4 * 3));
                uint eke = NTRModern.ARM9.Memory.Read32((uint)(ekd + 4 * 4));
                // Reduces the charged cycles by the amount SequentialSaving gives for the five
                // consecutive loads, matching the prologue.
                NTRModern.ARM9.Scheduler.Cycles -= (long)LibRecomp.ARM9.CPUTiming.SequentialSaving(ekd, 5, false);
                ctx.R13 = ekc + (uint)(4 * 5);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(eke, (eke & 1) != 0);
                // When the popped target matches the entry return address, only the CPSR update
                // below runs. Any other target is dispatched: addresses of labels in this routine
                // jump to them.
                if ((uint)(eke & ~(uint)1) != @as)
                {
                    uint ekf = (uint)(eke & ~(uint)1);

                    // Nested range checks act as a binary search over label addresses, leaving a
                    // small switch at each leaf.
                    if (ekf <= (uint)34406656)
                    {
                        if (ekf <= (uint)34406604)
                        {
                            switch (ekf)
                            {
                                case 34406520: goto L0;
                                case 34406568: goto L1;
                                case 34406604: goto L2;
                                default: goto fallback;
                            }
                        }
                        if (ekf <= (uint)34406624)
                        {
                            switch (ekf)
                            {
                                case 34406614: goto L3;
                                case 34406624: goto L4;
                                default: goto fallback;
                            }
                        }
                        switch (ekf)
                        {
                            case 34406636: goto L5;
                            case 34406656: goto L7;
                            default: goto fallback;
                        }
                    }
                    if (ekf <= (uint)34406714)
                    {
                        switch (ekf)
                        {
                            case 34406682: goto L9;
                            case 34406698: goto L10;
                            case 34406714: goto L11;
                            default: goto fallback;
                        }
                    }
                    if (ekf <= (uint)34406816)
                    {
                        switch (ekf)
                        {
                            case 34406746: goto L13;
                            case 34406816: goto L15;
                            default: goto fallback;
                        }
                    }
                    switch (ekf)
                    {
                        case 34406860: goto L17;
                        case 34406922: goto L19;
                        default: goto fallback;
                    }
fallback:

                    if ((uint)(eke & ~(uint)1) - (uint)34406506 < (uint)438) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020D0068", 34406924, eke);

                    // Captures R14 before IndirectJump runs the outside target, so TailJump
                    // receives the value from before that call along with the entry return
                    // address.
                    uint ekg = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, eke);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, ekg, @as);
                }
                // Sets the CPSR T bit (0x20) from bit 0 of the popped target, as a pop into PC
                // does for interworking: an odd target stays in Thumb state and an even one clears
                // the bit.
                ctx.WriteCPSR(ctx.CPSR & ~(uint)0x20 | (eke & 1) << 5, (byte)0xFF);
            }
        }
    }
}
