/*
 * Runs a stretch of ARM Thumb code against the register context in ctx. R0 on entry is an object
 * whose word at offset 12 points to a block of halfword fields, and the code works through that
 * block in a fixed order. For each index it calls one of FUN_020D0918, FUN_020D0924 or
 * FUN_020D090C with the object in R0 and the index in R1. It then passes that call's R0 result,
 * plus either a field from the block or a 0/1 flag, to a second routine; the block's first
 * halfword decides which fields apply. Indices run in loops 3 to 4, 5 to 6, 15 to 19, 7 to 8, 9 to
 * 10 and 11 to 12, with separate calls for 1, 2, 14, 20 and 21, and the run ends with FUN_020D093C
 * on the object. Each call site records a resume address, so the labels let execution restart
 * partway through, and cycle costs are charged block by block.
 */
using LibRecomp;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.CPUTiming;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Takes all inputs and outputs through ctx: R0 is the object pointer, R13 the stack
            /// pointer and R14 the link address. There is no C# return value; what the caller sees
            /// afterwards is the ctx registers and guest memory, with R3 to R7 restored from the
            /// stack frame.
            /// </summary>
            public static void FUN_020B9844(RecompContext ctx)
            {
                // Records entry at this guest address before any resume handling, so it happens
                // both for fresh calls and for resumed ones.
                NoteEntry(0x020B9844);
                uint returnAddress;
                uint stackPointer;
                uint frame;
                uint operand;
                uint operand2;
                uint result;
                uint target;
                uint targetAddress;
                uint savedLink;
                // The entry link register with bit 0 cleared is the normal return point. The
                // epilogue compares the popped return word against it to choose between a plain
                // return and the jump dispatch at the end.
                returnAddress = ctx.R14 & 0xfffffffe;
                // Resume path: each address tested below is either a block start inside this
                // function or the return point of one of its calls. The first address
                // TakePendingResume accepts jumps straight to its label. This skips the prologue,
                // so it depends on R4 to R7, R13 and the stack frame already holding what they
                // held when execution left that point. If no address matches, execution falls
                // through to a fresh entry.
                if (HasPendingResume)
                {
                    if (TakePendingResume(0x020B984C))
                    {
                        goto L0;
                    }
                    if (TakePendingResume(0x020B985E))
                    {
                        goto L1;
                    }
                    if (TakePendingResume(0x020B986C))
                    {
                        goto L2;
                    }
                    if (TakePendingResume(0x020B9874))
                    {
                        goto L3;
                    }
                    if (TakePendingResume(0x020B9876))
                    {
                        goto L4;
                    }
                    if (TakePendingResume(0x020B987A))
                    {
                        goto L5;
                    }
                    if (TakePendingResume(0x020B9882))
                    {
                        goto L6;
                    }
                    if (TakePendingResume(0x020B9894))
                    {
                        goto L7;
                    }
                    if (TakePendingResume(0x020B989E))
                    {
                        goto L8;
                    }
                    if (TakePendingResume(0x020B98A6))
                    {
                        goto L9;
                    }
                    if (TakePendingResume(0x020B98A8))
                    {
                        goto L10;
                    }
                    if (TakePendingResume(0x020B98AC))
                    {
                        goto L11;
                    }
                    if (TakePendingResume(0x020B98C0))
                    {
                        goto L12;
                    }
                    if (TakePendingResume(0x020B98C8))
                    {
                        goto L13;
                    }
                    if (TakePendingResume(0x020B98DA))
                    {
                        goto L14;
                    }
                    if (TakePendingResume(0x020B98E8))
                    {
                        goto L15;
                    }
                    if (TakePendingResume(0x020B98F2))
                    {
                        goto L16;
                    }
                    if (TakePendingResume(0x020B9900))
                    {
                        goto L17;
                    }
                    if (TakePendingResume(0x020B9908))
                    {
                        goto L18;
                    }
                    if (TakePendingResume(0x020B9910))
                    {
                        goto L19;
                    }
                    if (TakePendingResume(0x020B991C))
                    {
                        goto L20;
                    }
                    if (TakePendingResume(0x020B9924))
                    {
                        goto L21;
                    }
                    if (TakePendingResume(0x020B9932))
                    {
                        goto L22;
                    }
                    if (TakePendingResume(0x020B9934))
                    {
                        goto L23;
                    }
                    if (TakePendingResume(0x020B9940))
                    {
                        goto L24;
                    }
                    if (TakePendingResume(0x020B9956))
                    {
                        goto L25;
                    }
                    if (TakePendingResume(0x020B995C))
                    {
                        goto L26;
                    }
                    if (TakePendingResume(0x020B996C))
                    {
                        goto L27;
                    }
                    if (TakePendingResume(0x020B9980))
                    {
                        goto L28;
                    }
                    if (TakePendingResume(0x020B9986))
                    {
                        goto L29;
                    }
                    if (TakePendingResume(0x020B9988))
                    {
                        goto L30;
                    }
                    if (TakePendingResume(0x020B998C))
                    {
                        goto L31;
                    }
                    if (TakePendingResume(0x020B9994))
                    {
                        goto L32;
                    }
                    if (TakePendingResume(0x020B999E))
                    {
                        goto L33;
                    }
                    if (TakePendingResume(0x020B99B2))
                    {
                        goto L34;
                    }
                    if (TakePendingResume(0x020B99B8))
                    {
                        goto L35;
                    }
                    if (TakePendingResume(0x020B99BA))
                    {
                        goto L36;
                    }
                    if (TakePendingResume(0x020B99BE))
                    {
                        goto L37;
                    }
                    if (TakePendingResume(0x020B99C6))
                    {
                        goto L38;
                    }
                    if (TakePendingResume(0x020B99D2))
                    {
                        goto L39;
                    }
                    if (TakePendingResume(0x020B99E6))
                    {
                        goto L40;
                    }
                    if (TakePendingResume(0x020B99EC))
                    {
                        goto L41;
                    }
                    if (TakePendingResume(0x020B99EE))
                    {
                        goto L42;
                    }
                    if (TakePendingResume(0x020B99F2))
                    {
                        goto L43;
                    }
                    if (TakePendingResume(0x020B99FA))
                    {
                        goto L44;
                    }
                    if (TakePendingResume(0x020B9A06))
                    {
                        goto L45;
                    }
                    if (TakePendingResume(0x020B9A1E))
                    {
                        goto L46;
                    }
                    if (TakePendingResume(0x020B9A24))
                    {
                        goto L47;
                    }
                    if (TakePendingResume(0x020B9A28))
                    {
                        goto L48;
                    }
                    if (TakePendingResume(0x020B9A2C))
                    {
                        goto L49;
                    }
                    if (TakePendingResume(0x020B9A3A))
                    {
                        goto L50;
                    }
                    if (TakePendingResume(0x020B9A42))
                    {
                        goto L51;
                    }
                    if (TakePendingResume(0x020B9A4A))
                    {
                        goto L52;
                    }
                    if (TakePendingResume(0x020B9A52))
                    {
                        goto L53;
                    }
                    if (TakePendingResume(0x020B9A58))
                    {
                        goto L54;
                    }
                }
                // Fetch cost for the entry block is charged against the 32-byte-aligned address
                // 0x020B9840. NoteBlock then marks the block, and scheduler events are serviced
                // once the running count reaches NextEvent. Every loop head below repeats these
                // three steps so that long loops still reach HandleEvents.
                Scheduler.Cycles += FetchCycles(0x020B9840,4,true);
                NoteBlock(ctx, 0x020B9844);
                if(Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    HandleEvents(ctx, 0x020B9844);
                }
                // Prologue: pushes R3, R4, R5, R6, R7 and R14 as six words into the 24 bytes below
                // the incoming stack pointer, lowest register at the lowest address. The epilogue
                // reads them back in the same order.
                stackPointer = ctx.R13;
                frame = stackPointer - 24;
                Write32(frame, ctx.R3);
                Write32(frame + 4, ctx.R4);
                Write32(frame + 8, ctx.R5);
                Write32(frame + 12, ctx.R6);
                Write32(frame + 16, ctx.R7);
                Write32(frame + 20, ctx.R14);
                // The six stores are sequential, so SequentialSaving is subtracted from the
                // running cycle count.
                Scheduler.Cycles -= SequentialSaving(frame, 6,true);
                ctx.R13 = stackPointer - 24;
                // Reserves a further 48 bytes for locals. The code uses SP+0, SP+16 and SP+32 as
                // buffers handed to FUN_02035AE4 and FUN_020750A0, and the epilogue adds these 48
                // bytes back before popping.
                ctx.R13 = ctx.R13 - 48;
                // R5 keeps the entry object for the whole function, and every index call reloads
                // R0 from it. The block pointer at offset 12 is re-read from memory after calls
                // instead of being held in a register, so each read sees the field's value at that
                // moment.
                ctx.R5 = ctx.R0;
                // R4 is the loop counter; the first loop runs it over 3 and 4.
                ctx.R4 = 3;
                L0:
                Scheduler.Cycles += FetchCycles(0x020B9840,5,true);
                // Loop head for indices 3 and 4; 0x020B984C is also a resume point and a jump
                // target in the epilogue dispatch.
                NoteBlock(ctx, 0x020B984C);
                if(Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    HandleEvents(ctx, 0x020B984C);
                }
                // R6 is the block pointer from offset 12 of the object. R7 = R4 - 3 is the
                // zero-based slot, 0 or 1, used to pick a halfword inside the block.
                ctx.R6 = Word(ctx.R5 + 12);
                ctx.R7 = ctx.R4 - 3;
                // The block's first halfword selects which fields apply. This loop reads its field
                // only when that halfword is 6 or more, compared unsigned; below 6 it branches to
                // L2.
                ctx.R0 = Halfword(ctx.R6);
                operand = ctx.R0;
                operand2 = 6;
                ctx.C = operand >= operand2;
                if (!ctx.C)
                {
                    Scheduler.Cycles += JumpCycles(0x020B986C,true);
                    goto L2;
                }
                Scheduler.Cycles += FetchCycles(0x020B9840,4,true);
                // Moves R4 into R1 as an add of zero so that N and Z reflect it. With a zero
                // second operand, the computed C and V always come out false.
                ctx.R0 = ctx.R5;
                operand = ctx.R4;
                operand2 = 0;
                result = operand + operand2;
                ctx.N = (int)(result) < 0;
                ctx.Z = result == 0;
                ctx.C = result < operand;
                ctx.V = (int)((operand ^ result) & (operand2 ^ result)) < 0;
                ctx.R1 = result;
                // FUN_020D0918 gets the object in R0 and the index in R1. R14 holds the return
                // address with bit 0 set for Thumb state. PushActiveCall records 0x020B985E so
                // that an unwind can come back in at L1.
                Scheduler.Cycles += JumpCycles(0x020D0918,true);
                ctx.R14 = 0x020B985F;
                PushActiveCall(0x020B985E);
                Funcs.FUN_020D0918(ctx);
                PopActiveCall();
                // If an unwind is in progress and TryResumeAt does not stop it at this return
                // point, the function returns at once. The stack frame and registers stay as they
                // are for the later resume through the dispatch at the top.
                if (IsUnwinding && !TryResumeAt(0x020B985E))
                {
                    return;
                }
                L1:
                Scheduler.Cycles += FetchCycles(0x020B9840,1,true) + FetchCycles(0x020B9860,6,true);
                // Reads the unsigned halfword at block + 4 + 2*R7, which is offset 4 for index 3
                // and offset 6 for index 4.
                ctx.R1 = ctx.R7 << 1;
                ctx.R1 = ctx.R6 + ctx.R1;
                ctx.R1 = Halfword(ctx.R1 + 4);
                operand = ctx.R1;
                operand2 = 1;
                // Adds one, then sign-extends the low 16 bits through a shift left and an
                // arithmetic shift right. A field of 7 gives 8, 0x7FFF gives 0xFFFF8000 (-32768),
                // and 0xFFFF wraps to 0.
                result = operand + operand2;
                ctx.V = (int)((operand ^ result) & (operand2 ^ result)) < 0;
                ctx.R1 = result;
                ctx.R1 = ctx.R1 << 16;
                result = (uint)((int)ctx.R1 >> 16);
                ctx.N = (int)(result) < 0;
                ctx.Z = result == 0;
                // Carry is bit 15 of the left-shifted value, the last bit moved out by the
                // arithmetic shift. The left shift by 16 has cleared that bit, so C ends false.
                ctx.C = (ctx.R1 & 0x8000) != 0;
                ctx.R1 = result;
                // R0 still holds what FUN_020D0918 returned, and both branches meet at L4 with
                // only R1 differing.
                Scheduler.Cycles += JumpCycles(0x020B9876,true);
                goto L4;
                L2:
                Scheduler.Cycles += FetchCycles(0x020B9860,4,true);
                // Taken when the first halfword is below 6: the index call still runs, but R1
                // becomes 0 afterwards instead of a field value.
                ctx.R0 = ctx.R5;
                operand = ctx.R4;
                operand2 = 0;
                result = operand + operand2;
                ctx.N = (int)(result) < 0;
                ctx.Z = result == 0;
                ctx.C = result < operand;
                ctx.V = (int)((operand ^ result) & (operand2 ^ result)) < 0;
                ctx.R1 = result;
                Scheduler.Cycles += JumpCycles(0x020D0918,true);
                // Same call as on the other branch; its return point 0x020B9874 is a separate
                // resume address so that each path can be re-entered on its own.
                ctx.R14 = 0x020B9875;
                PushActiveCall(0x020B9874);
                Funcs.FUN_020D0918(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020B9874))
                {
                    return;
                }
                L3:
                Scheduler.Cycles += FetchCycles(0x020B9860,1,true);
                // Sets R1 = 0 with N and Z taken from the zero, as a flag-setting move.
                result = 0;
                ctx.N = (int)(result) < 0;
                ctx.Z = result == 0;
                ctx.R1 = result;
                L4:
                Scheduler.Cycles += FetchCycles(0x020B9860,2,true);
                // Join point: FUN_020CFDA4 gets the FUN_020D0918 result in R0 and either the
                // adjusted field or 0 in R1.
                Scheduler.Cycles += JumpCycles(0x020CFDA4,true);
                ctx.R14 = 0x020B987B;
                PushActiveCall(0x020B987A);
                Funcs.FUN_020CFDA4(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020B987A))
                {
                    return;
                }
                L5:
                Scheduler.Cycles += FetchCycles(0x020B9860,3,true);
                // Increments the index, then compares it with 4 for the loop test.
                ctx.R4 = ctx.R4 + 1;
                operand = ctx.R4;
                operand2 = 4;
                result = operand - operand2;
                ctx.N = (int)(result) < 0;
                ctx.Z = result == 0;
                ctx.V = (int)((operand ^ operand2) & (operand ^ result)) < 0;
                // Z set, or N different from V, after R4 - 4 means R4 <= 4 as signed values.
                // Starting from 3, the body runs twice and exits with R4 = 5.
                if (ctx.Z || ctx.N != ctx.V)
                {
                    Scheduler.Cycles += JumpCycles(0x020B984C,true);
                    goto L0;
                }
                Scheduler.Cycles += FetchCycles(0x020B9880,1,true);
                // Second loop over indices 5 and 6. It has the same shape as the first loop, but
                // uses different fields.
                ctx.R4 = 5;
                L6:
                Scheduler.Cycles += FetchCycles(0x020B9880,5,true);
                // Loop head for indices 5 and 6, with its own event check.
                NoteBlock(ctx, 0x020B9882);
                if(Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    HandleEvents(ctx, 0x020B9882);
                }
                ctx.R6 = Word(ctx.R5 + 12);
                // R7 = R4 - 5 is the slot, 0 or 1.
                ctx.R7 = ctx.R4 - 5;
                ctx.R0 = Halfword(ctx.R6);
                operand = ctx.R0;
                operand2 = 6;
                ctx.C = operand >= operand2;
                // A first halfword below 6 skips the field, and L9 later sets R1 = 0.
                if (!ctx.C)
                {
                    Scheduler.Cycles += JumpCycles(0x020B989E,true);
                    goto L8;
                }
                Scheduler.Cycles += FetchCycles(0x020B9880,4,true);
                ctx.R0 = ctx.R5;
                operand = ctx.R4;
                operand2 = 0;
                result = operand + operand2;
                ctx.N = (int)(result) < 0;
                ctx.Z = result == 0;
                ctx.C = result < operand;
                ctx.V = (int)((operand ^ result) & (operand2 ^ result)) < 0;
                ctx.R1 = result;
                Scheduler.Cycles += JumpCycles(0x020D0918,true);
                ctx.R14 = 0x020B9895;
                PushActiveCall(0x020B9894);
                Funcs.FUN_020D0918(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020B9894))
                {
                    return;
                }
                L7:
                Scheduler.Cycles += FetchCycles(0x020B9880,5,true);
                // R2 = block + 2*R7, and the field is the signed halfword at R2 + 12, so offsets
                // 12 and 14. Unlike the first loop there is no increment, and the load itself does
                // the sign extension.
                ctx.R1 = ctx.R7 << 1;
                operand = ctx.R6;
                operand2 = ctx.R1;
                result = operand + operand2;
                ctx.C = result < operand;
                ctx.V = (int)((operand ^ result) & (operand2 ^ result)) < 0;
                ctx.R2 = result;
                result = 12;
                ctx.N = (int)(result) < 0;
                ctx.Z = result == 0;
                ctx.R1 = result;
                // SignedHalfword sign-extends on load, so a stored 0xFFFE reaches R1 as
                // 0xFFFFFFFE.
                ctx.R1 = SignedHalfword(ctx.R2 + ctx.R1);
                Scheduler.Cycles += JumpCycles(0x020B98A8,true);
                goto L10;
                L8:
                Scheduler.Cycles += FetchCycles(0x020B9880,1,true) + FetchCycles(0x020B98A0,3,true);
                ctx.R0 = ctx.R5;
                operand = ctx.R4;
                operand2 = 0;
                result = operand + operand2;
                ctx.N = (int)(result) < 0;
                ctx.Z = result == 0;
                ctx.C = result < operand;
                ctx.V = (int)((operand ^ result) & (operand2 ^ result)) < 0;
                ctx.R1 = result;
                Scheduler.Cycles += JumpCycles(0x020D0918,true);
                ctx.R14 = 0x020B98A7;
                PushActiveCall(0x020B98A6);
                Funcs.FUN_020D0918(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020B98A6))
                {
                    return;
                }
                L9:
                Scheduler.Cycles += FetchCycles(0x020B98A0,1,true);
                // R1 = 0 for a first halfword below 6, with N and Z set from it.
                result = 0;
                ctx.N = (int)(result) < 0;
                ctx.Z = result == 0;
                ctx.R1 = result;
                L10:
                Scheduler.Cycles += FetchCycles(0x020B98A0,2,true);
                // FUN_020CFDA4 gets the FUN_020D0918 result in R0 and the signed field or 0 in R1.
                Scheduler.Cycles += JumpCycles(0x020CFDA4,true);
                ctx.R14 = 0x020B98AD;
                PushActiveCall(0x020B98AC);
                Funcs.FUN_020CFDA4(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020B98AC))
                {
                    return;
                }
                L11:
                Scheduler.Cycles += FetchCycles(0x020B98A0,3,true);
                // Increments the index, then compares it with 6 for the loop test.
                ctx.R4 = ctx.R4 + 1;
                operand = ctx.R4;
                operand2 = 6;
                result = operand - operand2;
                ctx.N = (int)(result) < 0;
                ctx.Z = result == 0;
                ctx.V = (int)((operand ^ operand2) & (operand ^ result)) < 0;
                // Repeats while R4 <= 6 signed, so the body runs for 5 and 6 and exits with R4 =
                // 7.
                if (ctx.Z || ctx.N != ctx.V)
                {
                    Scheduler.Cycles += JumpCycles(0x020B9882,true);
                    goto L6;
                }
                Scheduler.Cycles += FetchCycles(0x020B98A0,7,true);
                // Index 1: R4 is set to the block's first halfword plus 6 and held across the call
                // to FUN_020D0918, which gets the object in R0 and R1 = 1.
                ctx.R0 = Word(ctx.R5 + 12);
                ctx.R1 = 1;
                ctx.R0 = Halfword(ctx.R0);
                // Example: a first halfword of 7 gives R4 = 13, and a first halfword of 0 gives 6.
                ctx.R4 = ctx.R0 + 6;
                operand = ctx.R5;
                operand2 = 0;
                result = operand + operand2;
                ctx.N = (int)(result) < 0;
                ctx.Z = result == 0;
                ctx.C = result < operand;
                ctx.V = (int)((operand ^ result) & (operand2 ^ result)) < 0;
                ctx.R0 = result;
                Scheduler.Cycles += JumpCycles(0x020D0918,true);
                ctx.R14 = 0x020B98C1;
                PushActiveCall(0x020B98C0);
                Funcs.FUN_020D0918(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020B98C0))
                {
                    return;
                }
                L12:
                Scheduler.Cycles += FetchCycles(0x020B98C0,4,true);
                // FUN_020CFDA4 gets R4 sign-extended from 16 bits. A first halfword of 7 passes
                // 13; 0xFFFA passes 0, because the sum 0x10000 loses its upper bits.
                ctx.R1 = ctx.R4 << 16;
                result = (uint)((int)ctx.R1 >> 16);
                ctx.N = (int)(result) < 0;
                ctx.Z = result == 0;
                ctx.C = (ctx.R1 & 0x8000) != 0;
                ctx.R1 = result;
                Scheduler.Cycles += JumpCycles(0x020CFDA4,true);
                ctx.R14 = 0x020B98C9;
                PushActiveCall(0x020B98C8);
                Funcs.FUN_020CFDA4(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020B98C8))
                {
                    return;
                }
                L13:
                Scheduler.Cycles += FetchCycles(0x020B98C0,2,true);
                // Compares R4 with 12 to decide whether the index 2 block runs.
                operand = ctx.R4;
                operand2 = 12;
                result = operand - operand2;
                ctx.N = (int)(result) < 0;
                ctx.V = (int)((operand ^ operand2) & (operand ^ result)) < 0;
                // R4 < 12 as a signed value holds only when the first halfword is below 6, since
                // the halfword is 0 to 65535 and R4 is that plus 6. For example, 5 gives 11 and
                // skips to L16, while 6 gives 12 and continues.
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += JumpCycles(0x020B98F2,true);
                    goto L16;
                }
                Scheduler.Cycles += FetchCycles(0x020B98C0,7,true);
                // Reads the signed halfword at block offset 28 and passes it in R1, with the stack
                // buffer at SP+32 in R0, to FUN_02035AE4.
                ctx.R2 = Word(ctx.R5 + 12);
                ctx.R1 = 28;
                ctx.R1 = SignedHalfword(ctx.R2 + ctx.R1);
                // R4 holds the buffer address because the byte at its offset 2 is read straight
                // after the call.
                ctx.R4 = ctx.R13 + 32;
                operand = ctx.R4;
                operand2 = 0;
                result = operand + operand2;
                ctx.N = (int)(result) < 0;
                ctx.Z = result == 0;
                ctx.C = result < operand;
                ctx.V = (int)((operand ^ result) & (operand2 ^ result)) < 0;
                ctx.R0 = result;
                Scheduler.Cycles += JumpCycles(0x02035AE4,true);
                ctx.R14 = 0x020B98DB;
                PushActiveCall(0x020B98DA);
                Funcs.FUN_02035AE4(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020B98DA))
                {
                    return;
                }
                L14:
                Scheduler.Cycles += FetchCycles(0x020B98C0,3,true);
                // The byte at SP+34 decides whether index 2 is used: below 14, compared unsigned,
                // execution jumps to L16 without making the index 2 calls.
                ctx.R4 = Read8(ctx.R4 + 2);
                operand = ctx.R4;
                operand2 = 14;
                ctx.C = operand >= operand2;
                if (!ctx.C)
                {
                    Scheduler.Cycles += JumpCycles(0x020B98F2,true);
                    goto L16;
                }
                // Index 2 through FUN_020D0918, with the object in R0 and R1 = 2.
                Scheduler.Cycles += FetchCycles(0x020B98E0,4,true);
                operand = ctx.R5;
                operand2 = 0;
                result = operand + operand2;
                ctx.C = result < operand;
                ctx.V = (int)((operand ^ result) & (operand2 ^ result)) < 0;
                ctx.R0 = result;
                result = 2;
                ctx.N = (int)(result) < 0;
                ctx.Z = result == 0;
                ctx.R1 = result;
                Scheduler.Cycles += JumpCycles(0x020D0918,true);
                ctx.R14 = 0x020B98E9;
                PushActiveCall(0x020B98E8);
                Funcs.FUN_020D0918(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020B98E8))
                {
                    return;
                }
                L15:
                Scheduler.Cycles += FetchCycles(0x020B98E0,5,true);
                // Passes the byte minus 13, sign-extended from 16 bits, to FUN_020CFDA4. Since the
                // byte is at least 14 here and at most 255, the value is 1 to 242; for example, a
                // byte of 20 gives 7.
                operand = ctx.R4;
                operand2 = 13;
                result = operand - operand2;
                ctx.V = (int)((operand ^ operand2) & (operand ^ result)) < 0;
                ctx.R4 = result;
                ctx.R1 = ctx.R4 << 16;
                result = (uint)((int)ctx.R1 >> 16);
                ctx.N = (int)(result) < 0;
                ctx.Z = result == 0;
                ctx.C = (ctx.R1 & 0x8000) != 0;
                ctx.R1 = result;
                Scheduler.Cycles += JumpCycles(0x020CFDA4,true);
                ctx.R14 = 0x020B98F3;
                PushActiveCall(0x020B98F2);
                Funcs.FUN_020CFDA4(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020B98F2))
                {
                    return;
                }
                L16:
                Scheduler.Cycles += FetchCycles(0x020B98E0,7,true);
                ctx.R1 = Word(ctx.R5 + 12);
                // R6 = 28 is kept so the same field offset can be reused when the halfword is
                // re-read after the next three calls.
                ctx.R6 = 28;
                ctx.R1 = SignedHalfword(ctx.R1 + ctx.R6);
                // R7 keeps SP+16 so that the same buffer, once FUN_02035AE4 has been given the
                // offset-28 field, can be handed to FUN_020750A0 after the FUN_020D0924 call.
                ctx.R7 = ctx.R13 + 16;
                operand = ctx.R7;
                operand2 = 0;
                result = operand + operand2;
                ctx.N = (int)(result) < 0;
                ctx.Z = result == 0;
                ctx.C = result < operand;
                ctx.V = (int)((operand ^ result) & (operand2 ^ result)) < 0;
                ctx.R0 = result;
                Scheduler.Cycles += JumpCycles(0x02035AE4,true);
                ctx.R14 = 0x020B9901;
                PushActiveCall(0x020B9900);
                Funcs.FUN_02035AE4(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020B9900))
                {
                    return;
                }
                L17:
                Scheduler.Cycles += FetchCycles(0x020B9900,4,true);
                operand = ctx.R5;
                operand2 = 0;
                result = operand + operand2;
                ctx.C = result < operand;
                ctx.V = (int)((operand ^ result) & (operand2 ^ result)) < 0;
                ctx.R0 = result;
                result = 14;
                ctx.N = (int)(result) < 0;
                ctx.Z = result == 0;
                ctx.R1 = result;
                // Index 14 through FUN_020D0924, with the object in R0.
                Scheduler.Cycles += JumpCycles(0x020D0924,true);
                ctx.R14 = 0x020B9909;
                PushActiveCall(0x020B9908);
                Funcs.FUN_020D0924(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020B9908))
                {
                    return;
                }
                L18:
                Scheduler.Cycles += FetchCycles(0x020B9900,4,true);
                // R4 keeps the FUN_020D0924 result while FUN_020750A0 is called on the SP+16
                // buffer.
                ctx.R4 = ctx.R0;
                operand = ctx.R7;
                operand2 = 0;
                result = operand + operand2;
                ctx.N = (int)(result) < 0;
                ctx.Z = result == 0;
                ctx.C = result < operand;
                ctx.V = (int)((operand ^ result) & (operand2 ^ result)) < 0;
                ctx.R0 = result;
                Scheduler.Cycles += JumpCycles(0x020750A0,true);
                ctx.R14 = 0x020B9911;
                PushActiveCall(0x020B9910);
                Funcs.FUN_020750A0(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020B9910))
                {
                    return;
                }
                L19:
                Scheduler.Cycles += FetchCycles(0x020B9900,6,true);
                // FUN_020CFEEC gets the FUN_020D0924 result in R0, the signed halfword at block
                // offset 28 (re-read through R6) in R1, and the FUN_020750A0 result in R2.
                ctx.R1 = Word(ctx.R5 + 12);
                ctx.R2 = ctx.R0;
                ctx.R1 = SignedHalfword(ctx.R1 + ctx.R6);
                operand = ctx.R4;
                operand2 = 0;
                result = operand + operand2;
                ctx.N = (int)(result) < 0;
                ctx.Z = result == 0;
                ctx.C = result < operand;
                ctx.V = (int)((operand ^ result) & (operand2 ^ result)) < 0;
                ctx.R0 = result;
                Scheduler.Cycles += JumpCycles(0x020CFEEC,true);
                ctx.R14 = 0x020B991D;
                PushActiveCall(0x020B991C);
                Funcs.FUN_020CFEEC(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020B991C))
                {
                    return;
                }
                L20:
                Scheduler.Cycles += FetchCycles(0x020B9900,2,true) + FetchCycles(0x020B9920,2,true);
                operand = ctx.R5;
                operand2 = 0;
                result = operand + operand2;
                ctx.C = result < operand;
                ctx.V = (int)((operand ^ result) & (operand2 ^ result)) < 0;
                ctx.R0 = result;
                result = 14;
                ctx.N = (int)(result) < 0;
                ctx.Z = result == 0;
                ctx.R1 = result;
                // Index 14 is looked up again through FUN_020D0924, and this result is paired with
                // a table value in the call below.
                Scheduler.Cycles += JumpCycles(0x020D0924,true);
                ctx.R14 = 0x020B9925;
                PushActiveCall(0x020B9924);
                Funcs.FUN_020D0924(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020B9924))
                {
                    return;
                }
                L21:
                Scheduler.Cycles += FetchCycles(0x020B9920,7,true);
                // The unsigned halfword at block offset 30 indexes a table of halfwords at
                // 0x0210C208. It is doubled into a byte offset, so an index of 3 reads the
                // halfword at 0x0210C20E.
                ctx.R1 = Word(ctx.R5 + 12);
                ctx.R1 = Halfword(ctx.R1 + 30);
                result = ctx.R1 << 1;
                ctx.N = (int)(result) < 0;
                ctx.Z = result == 0;
                ctx.C = (ctx.R1 & 0x80000000) != 0;
                ctx.R2 = result;
                // Charges a word read at 0x020B9A5C for the table base placed in R1 next.
                Scheduler.Cycles += ReadWordCycles(0x020B9A5C);
                ctx.R1 = 0x0210C208;
                ctx.R1 = Halfword(ctx.R1 + ctx.R2);
                // FUN_020CFFEC gets the second FUN_020D0924 result in R0 and the table entry in
                // R1.
                Scheduler.Cycles += JumpCycles(0x020CFFEC,true);
                ctx.R14 = 0x020B9933;
                PushActiveCall(0x020B9932);
                Funcs.FUN_020CFFEC(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020B9932))
                {
                    return;
                }
                L22:
                Scheduler.Cycles += FetchCycles(0x020B9920,1,true);
                // Third loop: R4 runs from 15 to 19, five indices in all.
                ctx.R4 = 15;
                L23:
                Scheduler.Cycles += FetchCycles(0x020B9920,6,true);
                // Loop head for indices 15 to 19; 0x020B9934 is also a jump target in the epilogue
                // dispatch.
                NoteBlock(ctx, 0x020B9934);
                if(Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    HandleEvents(ctx, 0x020B9934);
                }
                // R6 = R4 - 15 is the slot, 0 to 4. R0 and R1 carry the object and the index into
                // FUN_020D0924.
                ctx.R6 = ctx.R4;
                ctx.R0 = ctx.R5;
                ctx.R1 = ctx.R4;
                operand = ctx.R6;
                operand2 = 15;
                result = operand - operand2;
                ctx.N = (int)(result) < 0;
                ctx.Z = result == 0;
                ctx.C = operand >= operand2;
                ctx.V = (int)((operand ^ operand2) & (operand ^ result)) < 0;
                ctx.R6 = result;
                Scheduler.Cycles += JumpCycles(0x020D0924,true);
                ctx.R14 = 0x020B9941;
                PushActiveCall(0x020B9940);
                Funcs.FUN_020D0924(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020B9940))
                {
                    return;
                }
                L24:
                Scheduler.Cycles += FetchCycles(0x020B9940,8,true);
                ctx.R1 = Word(ctx.R5 + 12);
                // R6 becomes a byte offset (slot times 2), and the signed halfword at block + 32 +
                // R6 is read. These are offsets 32, 34, 36, 38 and 40 for R4 = 15 to 19.
                ctx.R6 = ctx.R6 << 1;
                ctx.R2 = ctx.R1 + ctx.R6;
                ctx.R1 = 32;
                ctx.R1 = SignedHalfword(ctx.R2 + ctx.R1);
                // R7 keeps the FUN_020D0924 result, because R0 is reused for the stack buffer in
                // the calls that follow.
                ctx.R7 = ctx.R0;
                operand = ctx.R1;
                operand2 = 0;
                result = operand - operand2;
                ctx.N = (int)(result) < 0;
                ctx.Z = result == 0;
                ctx.C = operand >= operand2;
                ctx.V = (int)((operand ^ operand2) & (operand ^ result)) < 0;
                // A zero field skips every per-field call and goes to L29 with R1 = 0. R0 there
                // still holds the FUN_020D0924 result, since nothing has changed R0 since that
                // call.
                if (ctx.Z)
                {
                    Scheduler.Cycles += JumpCycles(0x020B9986,true);
                    goto L29;
                }
                Scheduler.Cycles += FetchCycles(0x020B9940,3,true);
                // Nonzero field: the buffer at SP+0 is passed to FUN_02035AE4 with the field still
                // in R1.
                ctx.R0 = ctx.R13;
                Scheduler.Cycles += JumpCycles(0x02035AE4,true);
                ctx.R14 = 0x020B9957;
                PushActiveCall(0x020B9956);
                Funcs.FUN_02035AE4(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020B9956))
                {
                    return;
                }
                L25:
                Scheduler.Cycles += FetchCycles(0x020B9940,3,true);
                // The same SP+0 buffer goes to FUN_020750A0, and its result becomes R2 for
                // FUN_020CFEEC.
                ctx.R0 = ctx.R13;
                Scheduler.Cycles += JumpCycles(0x020750A0,true);
                ctx.R14 = 0x020B995D;
                PushActiveCall(0x020B995C);
                Funcs.FUN_020750A0(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020B995C))
                {
                    return;
                }
                L26:
                Scheduler.Cycles += FetchCycles(0x020B9940,2,true) + FetchCycles(0x020B9960,6,true);
                // FUN_020CFEEC gets the FUN_020D0924 result from R7, the signed field re-read from
                // block + 32 + R6, and the FUN_020750A0 result in R2. This is the same pattern as
                // the index 14 block above.
                ctx.R1 = Word(ctx.R5 + 12);
                ctx.R2 = ctx.R0;
                ctx.R3 = ctx.R1 + ctx.R6;
                ctx.R1 = 32;
                ctx.R1 = SignedHalfword(ctx.R3 + ctx.R1);
                operand = ctx.R7;
                operand2 = 0;
                result = operand + operand2;
                ctx.N = (int)(result) < 0;
                ctx.Z = result == 0;
                ctx.C = result < operand;
                ctx.V = (int)((operand ^ result) & (operand2 ^ result)) < 0;
                ctx.R0 = result;
                Scheduler.Cycles += JumpCycles(0x020CFEEC,true);
                ctx.R14 = 0x020B996D;
                PushActiveCall(0x020B996C);
                Funcs.FUN_020CFEEC(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020B996C))
                {
                    return;
                }
                L27:
                Scheduler.Cycles += FetchCycles(0x020B9960,10,true);
                // The table index comes from the halfword at block + 44 + 2*R4, using R4 itself
                // rather than the slot. R4 = 15 reads offset 74 and R4 = 19 reads offset 82.
                ctx.R2 = Word(ctx.R5 + 12);
                ctx.R1 = ctx.R4 << 1;
                ctx.R1 = ctx.R2 + ctx.R1;
                ctx.R1 = Halfword(ctx.R1 + 44);
                operand = ctx.R7;
                operand2 = 0;
                result = operand + operand2;
                ctx.V = (int)((operand ^ result) & (operand2 ^ result)) < 0;
                ctx.R0 = result;
                result = ctx.R1 << 1;
                ctx.N = (int)(result) < 0;
                ctx.Z = result == 0;
                ctx.C = (ctx.R1 & 0x80000000) != 0;
                ctx.R2 = result;
                Scheduler.Cycles += ReadWordCycles(0x020B9A5C);
                // Same table at 0x0210C208 as for index 14, indexed by the halfword read above
                // times 2.
                ctx.R1 = 0x0210C208;
                ctx.R1 = Halfword(ctx.R1 + ctx.R2);
                Scheduler.Cycles += JumpCycles(0x020CFFEC,true);
                ctx.R14 = 0x020B9981;
                PushActiveCall(0x020B9980);
                Funcs.FUN_020CFFEC(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020B9980))
                {
                    return;
                }
                L28:
                Scheduler.Cycles += FetchCycles(0x020B9980,3,true);
                // After the table call, R0 is restored from R7 and R1 = 1 is passed on to
                // FUN_020D0004.
                operand = ctx.R7;
                operand2 = 0;
                result = operand + operand2;
                ctx.C = result < operand;
                ctx.V = (int)((operand ^ result) & (operand2 ^ result)) < 0;
                ctx.R0 = result;
                result = 1;
                ctx.N = (int)(result) < 0;
                ctx.Z = result == 0;
                ctx.R1 = result;
                Scheduler.Cycles += JumpCycles(0x020B9988,true);
                goto L30;
                L29:
                Scheduler.Cycles += FetchCycles(0x020B9980,1,true);
                // Zero-field path: R1 = 0, and R0 is still the FUN_020D0924 result.
                result = 0;
                ctx.N = (int)(result) < 0;
                ctx.Z = result == 0;
                ctx.R1 = result;
                L30:
                Scheduler.Cycles += FetchCycles(0x020B9980,2,true);
                // FUN_020D0004 gets the FUN_020D0924 result in R0 on both paths, and 1 or 0 in R1
                // depending on whether the field was nonzero.
                Scheduler.Cycles += JumpCycles(0x020D0004,true);
                ctx.R14 = 0x020B998D;
                PushActiveCall(0x020B998C);
                Funcs.FUN_020D0004(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020B998C))
                {
                    return;
                }
                L31:
                Scheduler.Cycles += FetchCycles(0x020B9980,3,true);
                // Increments the index, then compares it with 19 for the loop test.
                ctx.R4 = ctx.R4 + 1;
                operand = ctx.R4;
                operand2 = 19;
                result = operand - operand2;
                ctx.N = (int)(result) < 0;
                ctx.Z = result == 0;
                ctx.V = (int)((operand ^ operand2) & (operand ^ result)) < 0;
                // Repeats while R4 <= 19 signed, so the body runs five times and leaves R4 = 20
                // before it is overwritten.
                if (ctx.Z || ctx.N != ctx.V)
                {
                    Scheduler.Cycles += JumpCycles(0x020B9934,true);
                    goto L23;
                }
                Scheduler.Cycles += FetchCycles(0x020B9980,1,true);
                // Fourth loop: indices 7 and 8 through FUN_020D090C.
                ctx.R4 = 7;
                L32:
                Scheduler.Cycles += FetchCycles(0x020B9980,5,true);
                // Loop head for indices 7 and 8; 0x020B9994 is also a jump target in the epilogue
                // dispatch.
                NoteBlock(ctx, 0x020B9994);
                if(Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    HandleEvents(ctx, 0x020B9994);
                }
                // R6 = R4 - 7 is the slot, 0 or 1. R0 and R1 carry the object and the index into
                // FUN_020D090C.
                ctx.R0 = ctx.R5;
                ctx.R1 = ctx.R4;
                operand = ctx.R4;
                operand2 = 7;
                result = operand - operand2;
                ctx.N = (int)(result) < 0;
                ctx.Z = result == 0;
                ctx.C = operand >= operand2;
                ctx.V = (int)((operand ^ operand2) & (operand ^ result)) < 0;
                ctx.R6 = result;
                Scheduler.Cycles += JumpCycles(0x020D090C,true);
                ctx.R14 = 0x020B999F;
                PushActiveCall(0x020B999E);
                Funcs.FUN_020D090C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020B999E))
                {
                    return;
                }
                L33:
                Scheduler.Cycles += FetchCycles(0x020B9980,1,true) + FetchCycles(0x020B99A0,4,true);
                ctx.R1 = Word(ctx.R5 + 12);
                // R7 keeps the FUN_020D090C result so that it can be restored into R0 after
                // FUN_020D04F4.
                ctx.R7 = ctx.R0;
                ctx.R2 = Halfword(ctx.R1);
                operand = ctx.R2;
                operand2 = 6;
                result = operand - operand2;
                ctx.C = operand >= operand2;
                ctx.V = (int)((operand ^ operand2) & (operand ^ result)) < 0;
                // The field applies only when the block's first halfword is 6 or more, unsigned;
                // otherwise L35 sets R1 = 0.
                if (!ctx.C)
                {
                    Scheduler.Cycles += JumpCycles(0x020B99B8,true);
                    goto L35;
                }
                Scheduler.Cycles += FetchCycles(0x020B99A0,5,true);
                // The field is the unsigned halfword at block + 8 + 2*R6, which is offset 8 or 10.
                // It is passed to FUN_020D04F4 with the FUN_020D090C result in R0.
                ctx.R2 = ctx.R6 << 1;
                operand = ctx.R1;
                operand2 = ctx.R2;
                result = operand + operand2;
                ctx.N = (int)(result) < 0;
                ctx.Z = result == 0;
                ctx.C = result < operand;
                ctx.V = (int)((operand ^ result) & (operand2 ^ result)) < 0;
                ctx.R1 = result;
                ctx.R1 = Halfword(ctx.R1 + 8);
                Scheduler.Cycles += JumpCycles(0x020D04F4,true);
                ctx.R14 = 0x020B99B3;
                PushActiveCall(0x020B99B2);
                Funcs.FUN_020D04F4(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020B99B2))
                {
                    return;
                }
                L34:
                Scheduler.Cycles += FetchCycles(0x020B99A0,3,true);
                // Restores the FUN_020D090C result and sets R1 = 1 to show that the field was
                // applied.
                operand = ctx.R7;
                operand2 = 0;
                result = operand + operand2;
                ctx.C = result < operand;
                ctx.V = (int)((operand ^ result) & (operand2 ^ result)) < 0;
                ctx.R0 = result;
                result = 1;
                ctx.N = (int)(result) < 0;
                ctx.Z = result == 0;
                ctx.R1 = result;
                Scheduler.Cycles += JumpCycles(0x020B99BA,true);
                goto L36;
                L35:
                Scheduler.Cycles += FetchCycles(0x020B99A0,1,true);
                // Skip path: R1 = 0, and R0 still holds the FUN_020D090C result.
                result = 0;
                ctx.N = (int)(result) < 0;
                ctx.Z = result == 0;
                ctx.R1 = result;
                L36:
                Scheduler.Cycles += FetchCycles(0x020B99A0,2,true);
                // FUN_020D051C gets the FUN_020D090C result in R0 on both paths, and 1 or 0 in R1.
                Scheduler.Cycles += JumpCycles(0x020D051C,true);
                ctx.R14 = 0x020B99BF;
                PushActiveCall(0x020B99BE);
                Funcs.FUN_020D051C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020B99BE))
                {
                    return;
                }
                L37:
                Scheduler.Cycles += FetchCycles(0x020B99A0,1,true) + FetchCycles(0x020B99C0,2,true);
                // Increments the index, then compares it with 8 for the loop test.
                ctx.R4 = ctx.R4 + 1;
                operand = ctx.R4;
                operand2 = 8;
                result = operand - operand2;
                ctx.N = (int)(result) < 0;
                ctx.Z = result == 0;
                ctx.V = (int)((operand ^ operand2) & (operand ^ result)) < 0;
                // Repeats while R4 <= 8 signed, so two passes; R4 is then reset to 9.
                if (ctx.Z || ctx.N != ctx.V)
                {
                    Scheduler.Cycles += JumpCycles(0x020B9994,true);
                    goto L32;
                }
                Scheduler.Cycles += FetchCycles(0x020B99C0,1,true);
                // Fifth loop: indices 9 and 10, with the slot in R6 = R4 - 9.
                ctx.R4 = 9;
                L38:
                Scheduler.Cycles += FetchCycles(0x020B99C0,6,true);
                // Loop head for indices 9 and 10, also reachable through the epilogue dispatch at
                // 0x020B99C6.
                NoteBlock(ctx, 0x020B99C6);
                if(Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    HandleEvents(ctx, 0x020B99C6);
                }
                ctx.R6 = ctx.R4;
                ctx.R0 = ctx.R5;
                ctx.R1 = ctx.R4;
                operand = ctx.R6;
                operand2 = 9;
                result = operand - operand2;
                ctx.N = (int)(result) < 0;
                ctx.Z = result == 0;
                ctx.C = operand >= operand2;
                ctx.V = (int)((operand ^ operand2) & (operand ^ result)) < 0;
                ctx.R6 = result;
                Scheduler.Cycles += JumpCycles(0x020D090C,true);
                ctx.R14 = 0x020B99D3;
                PushActiveCall(0x020B99D2);
                Funcs.FUN_020D090C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020B99D2))
                {
                    return;
                }
                L39:
                Scheduler.Cycles += FetchCycles(0x020B99C0,5,true);
                ctx.R1 = Word(ctx.R5 + 12);
                ctx.R7 = ctx.R0;
                // Reads the block's first halfword again for this loop's test.
                ctx.R2 = Halfword(ctx.R1);
                operand = ctx.R2;
                operand2 = 2;
                result = operand - operand2;
                ctx.Z = result == 0;
                ctx.C = operand >= operand2;
                ctx.V = (int)((operand ^ operand2) & (operand ^ result)) < 0;
                // Here the field applies only when the first halfword equals 2. Any other value
                // goes to L41 with R1 = 0.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += JumpCycles(0x020B99EC,true);
                    goto L41;
                }
                Scheduler.Cycles += FetchCycles(0x020B99C0,2,true) + FetchCycles(0x020B99E0,3,true);
                ctx.R2 = ctx.R6 << 1;
                operand = ctx.R1;
                operand2 = ctx.R2;
                result = operand + operand2;
                ctx.N = (int)(result) < 0;
                ctx.Z = result == 0;
                ctx.C = result < operand;
                ctx.V = (int)((operand ^ result) & (operand2 ^ result)) < 0;
                ctx.R1 = result;
                // Field at block + 16 + 2*R6, offsets 16 and 18, passed to FUN_020D04F4.
                ctx.R1 = Halfword(ctx.R1 + 16);
                Scheduler.Cycles += JumpCycles(0x020D04F4,true);
                ctx.R14 = 0x020B99E7;
                PushActiveCall(0x020B99E6);
                Funcs.FUN_020D04F4(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020B99E6))
                {
                    return;
                }
                L40:
                Scheduler.Cycles += FetchCycles(0x020B99E0,3,true);
                // Restores the FUN_020D090C result into R0 and sets R1 = 1 for FUN_020D051C.
                operand = ctx.R7;
                operand2 = 0;
                result = operand + operand2;
                ctx.C = result < operand;
                ctx.V = (int)((operand ^ result) & (operand2 ^ result)) < 0;
                ctx.R0 = result;
                result = 1;
                ctx.N = (int)(result) < 0;
                ctx.Z = result == 0;
                ctx.R1 = result;
                Scheduler.Cycles += JumpCycles(0x020B99EE,true);
                goto L42;
                L41:
                Scheduler.Cycles += FetchCycles(0x020B99E0,1,true);
                // Skip path: R1 = 0 while R0 still holds the FUN_020D090C result.
                result = 0;
                ctx.N = (int)(result) < 0;
                ctx.Z = result == 0;
                ctx.R1 = result;
                L42:
                Scheduler.Cycles += FetchCycles(0x020B99E0,2,true);
                Scheduler.Cycles += JumpCycles(0x020D051C,true);
                ctx.R14 = 0x020B99F3;
                PushActiveCall(0x020B99F2);
                Funcs.FUN_020D051C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020B99F2))
                {
                    return;
                }
                L43:
                Scheduler.Cycles += FetchCycles(0x020B99E0,3,true);
                // Increments the index, then compares it with 10 for the loop test.
                ctx.R4 = ctx.R4 + 1;
                operand = ctx.R4;
                operand2 = 10;
                result = operand - operand2;
                ctx.N = (int)(result) < 0;
                ctx.Z = result == 0;
                ctx.V = (int)((operand ^ operand2) & (operand ^ result)) < 0;
                // Two passes, for R4 = 9 and 10, then R4 is set to 11.
                if (ctx.Z || ctx.N != ctx.V)
                {
                    Scheduler.Cycles += JumpCycles(0x020B99C6,true);
                    goto L38;
                }
                Scheduler.Cycles += FetchCycles(0x020B99E0,1,true);
                // Sixth loop: indices 11 and 12, with the slot in R6 = R4 - 11.
                ctx.R4 = 11;
                L44:
                Scheduler.Cycles += FetchCycles(0x020B99E0,3,true) + FetchCycles(0x020B9A00,3,true);
                // Loop head for indices 11 and 12; 0x020B99FA is also an epilogue dispatch target.
                NoteBlock(ctx, 0x020B99FA);
                if(Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    HandleEvents(ctx, 0x020B99FA);
                }
                ctx.R6 = ctx.R4;
                ctx.R0 = ctx.R5;
                ctx.R1 = ctx.R4;
                operand = ctx.R6;
                operand2 = 11;
                result = operand - operand2;
                ctx.N = (int)(result) < 0;
                ctx.Z = result == 0;
                ctx.C = operand >= operand2;
                ctx.V = (int)((operand ^ operand2) & (operand ^ result)) < 0;
                ctx.R6 = result;
                Scheduler.Cycles += JumpCycles(0x020D090C,true);
                ctx.R14 = 0x020B9A07;
                PushActiveCall(0x020B9A06);
                Funcs.FUN_020D090C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020B9A06))
                {
                    return;
                }
                L45:
                Scheduler.Cycles += FetchCycles(0x020B9A00,5,true);
                ctx.R1 = Word(ctx.R5 + 12);
                ctx.R7 = ctx.R0;
                // Reads the block's first halfword again for the two tests below.
                ctx.R2 = Halfword(ctx.R1);
                operand = ctx.R2;
                operand2 = 5;
                result = operand - operand2;
                ctx.Z = result == 0;
                ctx.C = operand >= operand2;
                // First test: carry set with Z clear after subtracting 5 means the first halfword
                // is above 5 unsigned, so the field is skipped.
                if (ctx.C && !ctx.Z)
                {
                    Scheduler.Cycles += JumpCycles(0x020B9A24,true);
                    goto L47;
                }
                Scheduler.Cycles += FetchCycles(0x020B9A00,2,true);
                // Second test: a value of exactly 2 also skips, so the field applies only for 0,
                // 1, 3, 4 and 5.
                result = ctx.R2 - 2;
                ctx.Z = result == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += JumpCycles(0x020B9A24,true);
                    goto L47;
                }
                Scheduler.Cycles += FetchCycles(0x020B9A00,5,true);
                ctx.R2 = ctx.R6 << 1;
                operand = ctx.R1;
                operand2 = ctx.R2;
                result = operand + operand2;
                ctx.N = (int)(result) < 0;
                ctx.Z = result == 0;
                ctx.C = result < operand;
                ctx.V = (int)((operand ^ result) & (operand2 ^ result)) < 0;
                ctx.R1 = result;
                // Field at block + 20 + 2*R6, offsets 20 and 22, passed to FUN_020D04F4.
                ctx.R1 = Halfword(ctx.R1 + 20);
                Scheduler.Cycles += JumpCycles(0x020D04F4,true);
                ctx.R14 = 0x020B9A1F;
                PushActiveCall(0x020B9A1E);
                Funcs.FUN_020D04F4(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020B9A1E))
                {
                    return;
                }
                L46:
                Scheduler.Cycles += FetchCycles(0x020B9A00,1,true) + FetchCycles(0x020B9A20,2,true);
                // Restores the FUN_020D090C result and sets R1 = 1 before the join at L48.
                operand = ctx.R7;
                operand2 = 0;
                result = operand + operand2;
                ctx.C = result < operand;
                ctx.V = (int)((operand ^ result) & (operand2 ^ result)) < 0;
                ctx.R0 = result;
                result = 1;
                ctx.N = (int)(result) < 0;
                ctx.Z = result == 0;
                ctx.R1 = result;
                Scheduler.Cycles += JumpCycles(0x020B9A28,true);
                goto L48;
                L47:
                Scheduler.Cycles += FetchCycles(0x020B9A20,2,true);
                // Skip path reached by both tests: restores the FUN_020D090C result from R7 and
                // passes R1 = 0.
                operand = ctx.R7;
                operand2 = 0;
                result = operand + operand2;
                ctx.C = result < operand;
                ctx.V = (int)((operand ^ result) & (operand2 ^ result)) < 0;
                ctx.R0 = result;
                result = 0;
                ctx.N = (int)(result) < 0;
                ctx.Z = result == 0;
                ctx.R1 = result;
                L48:
                Scheduler.Cycles += FetchCycles(0x020B9A20,2,true);
                // FUN_020D051C gets the FUN_020D090C result and the 1 or 0 flag.
                Scheduler.Cycles += JumpCycles(0x020D051C,true);
                ctx.R14 = 0x020B9A2D;
                PushActiveCall(0x020B9A2C);
                Funcs.FUN_020D051C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020B9A2C))
                {
                    return;
                }
                L49:
                Scheduler.Cycles += FetchCycles(0x020B9A20,3,true);
                // Increments the index, then compares it with 12 for the loop test.
                ctx.R4 = ctx.R4 + 1;
                operand = ctx.R4;
                operand2 = 12;
                result = operand - operand2;
                ctx.N = (int)(result) < 0;
                ctx.Z = result == 0;
                ctx.V = (int)((operand ^ operand2) & (operand ^ result)) < 0;
                // Two passes, for 11 and 12, then execution falls through with R4 = 13.
                if (ctx.Z || ctx.N != ctx.V)
                {
                    Scheduler.Cycles += JumpCycles(0x020B99FA,true);
                    goto L44;
                }
                Scheduler.Cycles += FetchCycles(0x020B9A20,4,true);
                operand = ctx.R5;
                operand2 = 0;
                result = operand + operand2;
                ctx.C = result < operand;
                ctx.V = (int)((operand ^ result) & (operand2 ^ result)) < 0;
                ctx.R0 = result;
                // Index 20 through FUN_020D090C; its result then goes with the unsigned halfword
                // at block offset 56 to FUN_020D04F4. No first-halfword test guards index 20 or
                // index 21.
                result = 20;
                ctx.N = (int)(result) < 0;
                ctx.Z = result == 0;
                ctx.R1 = result;
                Scheduler.Cycles += JumpCycles(0x020D090C,true);
                ctx.R14 = 0x020B9A3B;
                PushActiveCall(0x020B9A3A);
                Funcs.FUN_020D090C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020B9A3A))
                {
                    return;
                }
                L50:
                Scheduler.Cycles += FetchCycles(0x020B9A20,3,true) + FetchCycles(0x020B9A40,1,true);
                ctx.R1 = Word(ctx.R5 + 12);
                // R0 is not reloaded, so FUN_020D04F4 receives the FUN_020D090C result directly.
                ctx.R1 = Halfword(ctx.R1 + 56);
                Scheduler.Cycles += JumpCycles(0x020D04F4,true);
                ctx.R14 = 0x020B9A43;
                PushActiveCall(0x020B9A42);
                Funcs.FUN_020D04F4(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020B9A42))
                {
                    return;
                }
                L51:
                Scheduler.Cycles += FetchCycles(0x020B9A40,4,true);
                operand = ctx.R5;
                operand2 = 0;
                result = operand + operand2;
                ctx.C = result < operand;
                ctx.V = (int)((operand ^ result) & (operand2 ^ result)) < 0;
                ctx.R0 = result;
                // Index 21 through FUN_020D090C, paired with the halfword at block offset 58
                // below.
                result = 21;
                ctx.N = (int)(result) < 0;
                ctx.Z = result == 0;
                ctx.R1 = result;
                Scheduler.Cycles += JumpCycles(0x020D090C,true);
                ctx.R14 = 0x020B9A4B;
                PushActiveCall(0x020B9A4A);
                Funcs.FUN_020D090C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020B9A4A))
                {
                    return;
                }
                L52:
                Scheduler.Cycles += FetchCycles(0x020B9A40,4,true);
                ctx.R1 = Word(ctx.R5 + 12);
                // Field at block offset 58, passed to FUN_020D04F4 with the index 21 result in R0.
                ctx.R1 = Halfword(ctx.R1 + 58);
                Scheduler.Cycles += JumpCycles(0x020D04F4,true);
                ctx.R14 = 0x020B9A53;
                PushActiveCall(0x020B9A52);
                Funcs.FUN_020D04F4(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020B9A52))
                {
                    return;
                }
                L53:
                Scheduler.Cycles += FetchCycles(0x020B9A40,3,true);
                operand = ctx.R5;
                operand2 = 0;
                result = operand + operand2;
                ctx.N = (int)(result) < 0;
                ctx.Z = result == 0;
                ctx.C = result < operand;
                ctx.V = (int)((operand ^ result) & (operand2 ^ result)) < 0;
                ctx.R0 = result;
                // Final call: FUN_020D093C with only R0 prepared, holding the object.
                Scheduler.Cycles += JumpCycles(0x020D093C,true);
                ctx.R14 = 0x020B9A59;
                PushActiveCall(0x020B9A58);
                Funcs.FUN_020D093C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020B9A58))
                {
                    return;
                }
                L54:
                Scheduler.Cycles += 1 + FetchCycles(0x020B9A40,2,true);
                // Epilogue: releasing the 48-byte local area first puts the stack pointer back on
                // the six saved words.
                ctx.R13 = ctx.R13 + 48;
                stackPointer = ctx.R13;
                frame = stackPointer;
                ctx.R3 = Read32(frame);
                ctx.R4 = Read32(frame + 4);
                ctx.R5 = Read32(frame + 8);
                ctx.R6 = Read32(frame + 12);
                ctx.R7 = Read32(frame + 16);
                // The sixth word, the R14 pushed at entry, is loaded as the jump target rather
                // than into a register. R3 to R7 are restored from the other five words.
                target = Read32(frame + 20);
                // The six reads are sequential, so their saving is taken off the cycle count, as
                // it was in the prologue.
                Scheduler.Cycles -= SequentialSaving(frame,6,false);
                // The stack pointer ends 72 bytes above its lowest point (48 plus 24), which is
                // where it was on entry.
                ctx.R13 = stackPointer + 24;
                // The jump cost depends on bit 0 of the target, which marks Thumb state.
                Scheduler.Cycles += JumpCycles(target,(target & 1) != 0);
                // Normally the popped word equals the entry R14 with bit 0 cleared, and this block
                // is skipped. Any other value is handled as a computed jump.
                if ((target & 0xfffffffe) != returnAddress)
                {
                    targetAddress = target & 0xfffffffe;
                    // Binary search over the addresses inside this function that branches lead to,
                    // each sent to its label. They are split by range first, so each switch holds
                    // two or three cases.
                    if (targetAddress <= 0x020B9986)
                    {
                        if (targetAddress <= 0x020B9882)
                        {
                            if (targetAddress <= 0x020B986C)
                            {
                                switch (targetAddress)
                                {
                                    case 0x020B984C: goto L0;
                                    case 0x020B986C: goto L2;
                                }
                            }
                            else
                            {
                                switch (targetAddress)
                                {
                                    case 0x020B9876: goto L4;
                                    case 0x020B9882: goto L6;
                                }
                            }
                        }
                        else if (targetAddress <= 0x020B98A8)
                        {
                            switch (targetAddress)
                            {
                                case 0x020B989E: goto L8;
                                case 0x020B98A8: goto L10;
                            }
                        }
                        else
                        {
                            switch (targetAddress)
                            {
                                case 0x020B98F2: goto L16;
                                case 0x020B9934: goto L23;
                                case 0x020B9986: goto L29;
                            }
                        }
                    }
                    else if (targetAddress <= 0x020B99C6)
                    {
                        if (targetAddress <= 0x020B9994)
                        {
                            switch (targetAddress)
                            {
                                case 0x020B9988: goto L30;
                                case 0x020B9994: goto L32;
                            }
                        }
                        else
                        {
                            switch (targetAddress)
                            {
                                case 0x020B99B8: goto L35;
                                case 0x020B99BA: goto L36;
                                case 0x020B99C6: goto L38;
                            }
                        }
                    }
                    else if (targetAddress <= 0x020B99EE)
                    {
                        switch (targetAddress)
                        {
                            case 0x020B99EC: goto L41;
                            case 0x020B99EE: goto L42;
                        }
                    }
                    else
                    {
                        switch (targetAddress)
                        {
                            case 0x020B99FA: goto L44;
                            case 0x020B9A24: goto L47;
                            case 0x020B9A28: goto L48;
                        }
                    }
                    // A target inside this function's span, 0x020B9846 to 0x020B9A5F, that matched
                    // no label above cannot be entered, so it raises JumpError. Addresses below
                    // 0x020B9846 wrap to large unsigned values in the subtraction and pass through
                    // to the indirect jump.
                    if ((target & 0xfffffffe) - 0x020B9846 < 0x21A)
                    {
                        throw JumpError("FUN_020B9844", 0x020B9A5A, target);
                    }
                    // The current link register is saved before IndirectJump. TailJump then
                    // receives it together with the entry return address.
                    savedLink = ctx.R14;
                    IndirectJump(ctx, target);
                    TailJump(ctx, savedLink, returnAddress);
                }
                // The mask 0xffffffdf clears only CPSR bit 5, which is then set from bit 0 of the
                // return address. All other CPSR bits are kept.
                ctx.WriteCPSR((ctx.CPSR & 0xffffffdf) | ((target & 1) << 5), 255);
            }
        }
    }
}
