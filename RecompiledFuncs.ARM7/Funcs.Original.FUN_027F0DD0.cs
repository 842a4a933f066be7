/*
 * Ported ARM7 routine that takes a record address in R0 and a second argument in R1. It increments
 * several 32-bit counters in a block reached through a pointer stored at a fixed literal address,
 * then runs a chain of calls gated by halfword fields of the record and of two areas inside that
 * block. R3–R9 and R14 are saved in a stack frame on entry and read back in the epilogue. Cycle
 * cost accrues in Scheduler.Cycles throughout. Each call site registers its return address, so an
 * unwinding callee can resume the routine at the matching label, and the epilogue dispatches the
 * popped address to the caller, to an internal label or out through an indirect tail jump.
 */
using System;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using System.Runtime.Intrinsics.Arm;
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern;
using NTRModern.ARM7;
namespace RecompiledFuncs.ARM7
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// R0 is the record address and R1 a second argument; both are copied into callee-kept
            /// registers (R9, R8) before the first call, while R0–R2 are overwritten freely.
            /// </summary>
            public static void FUN_027F0DD0(RecompContext ctx)
            {
                Recomp.NoteEntry(41881040u);
                // Bit 0 of the link register carries the caller's Thumb state, so it is masked off
                // to get the plain return address that the epilogue compares against the popped
                // R14.
                uint _returnAddress = ctx.R14 & unchecked( (uint)4294967294u );
                // On re-entry after an earlier unwind, each registered resume address maps to the
                // label just after a call site or to a branch target, skipping the prologue; the
                // first address that TakePendingResume accepts decides the label.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(41881076u)) goto L0;
                    if (Recomp.TakePendingResume(41881124u)) goto L1;
                    if (Recomp.TakePendingResume(41881128u)) goto L2;
                    if (Recomp.TakePendingResume(41881160u)) goto L3;
                    if (Recomp.TakePendingResume(41881172u)) goto L4;
                    if (Recomp.TakePendingResume(41881208u)) goto L5;
                    if (Recomp.TakePendingResume(41881236u)) goto L6;
                    if (Recomp.TakePendingResume(41881264u)) goto L7;
                    if (Recomp.TakePendingResume(41881292u)) goto L8;
                    if (Recomp.TakePendingResume(41881296u)) goto L9;
                    if (Recomp.TakePendingResume(41881356u)) goto L10;
                    if (Recomp.TakePendingResume(41881380u)) goto L11;
                }
                // The entry block is charged before the event check, so an event falling due
                // within these cycles is handled before the frame is built.
                Scheduler.Cycles += 54;
                Recomp.NoteBlock(ctx, 41881040u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 41881040u);
                }
                // Pushes R3–R9 and R14 as eight words in a 32-byte frame below the current stack
                // pointer, lowest register at the lowest address; the epilogue reads them back in
                // the same order from R13.
                uint r13_7 = ctx.R13;
                uint r13_6 = r13_7 - 32;
                Memory.Write32(r13_6, ctx.R3);
                Memory.Write32(r13_6 + 4, ctx.R4);
                Memory.Write32(r13_6 + 8, ctx.R5);
                Memory.Write32(r13_6 + 12, ctx.R6);
                Memory.Write32(r13_6 + 16, ctx.R7);
                Memory.Write32(r13_6 + 20, ctx.R8);
                Memory.Write32(r13_6 + 24, ctx.R9);
                Memory.Write32(r13_6 + 28, ctx.R14);
                // The flat charge is reduced by the saving CPUTiming reports for an eight-word
                // sequential transfer at this address.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_6, 8);
                ctx.R13 = r13_6;
                // The word stored at the literal address is a pointer; the word it points to
                // becomes the base R4 for every counter and for the two areas at R4+404 (R5) and
                // R4+836 (R6).
                ctx.R2 = Loads.Word(41881388u);
                ctx.R9 = ctx.R0;
                ctx.R4 = Loads.Word(ctx.R2);
                ctx.R8 = ctx.R1;
                ctx.R5 = ctx.R4 + 404u;
                ctx.R6 = ctx.R4 + 836u;
                // R7 is the record address minus 16, passed later as R1 to FUN_027F0994.
                ctx.R7 = ctx.R9 - 16u;
                Scheduler.Cycles += 22;
                // Each call stores its return address in R14 and on the active-call stack; if the
                // callee leaves while unwinding and TryResumeAt rejects this address, the routine
                // returns at once without reading the saved registers back.
                ctx.R14 = 41881076u;
                Recomp.PushActiveCall(41881076u);
                Funcs.FUN_027EC6F8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41881076u))
                {
                    return;
                }
            L0:
                Scheduler.Cycles += 14;
                // Bit 1 of the halfword at record+8 selects the counter: set increments the word
                // at R4+1348 via L3, clear increments the one at R4+1344 and classifies the record
                // further.
                ctx.R0 = Loads.Halfword(ctx.R9 + 8);
                uint uint_22 = ctx.R0 & unchecked( (uint)2u );
                ctx.Z = uint_22 == 0u;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 22;
                    goto L3;
                }
                Scheduler.Cycles += 46;
                ctx.R0 = Loads.Word(ctx.R4 + 1344u);
                ctx.R0 = ctx.R0 + 1u;
                Memory.Write32(ctx.R4 + 1344u, ctx.R0);
                // Shifting left 23 then right 31 isolates bit 8 of the halfword at record+20; for
                // 0x0100 the result is 1. When set, the halfword at record+36 is tested next,
                // otherwise the one at record+24 loaded in L1.
                ctx.R0 = Loads.Halfword(ctx.R9 + 20u);
                ctx.R0 = ctx.R0 << 23;
                uint uint_23 = ctx.R0 >> 31;
                ctx.Z = uint_23 == 0u;
                ctx.R0 = uint_23;
                if (ctx.Z)
                {
                    Scheduler.Cycles += 22;
                }
                else
                {
                    Scheduler.Cycles += 10;
                    ctx.R0 = Loads.Halfword(ctx.R9 + 36u);
                    Scheduler.Cycles += 22;
                    goto L2;
                }
            L1:
                Scheduler.Cycles += 6;
                ctx.R0 = Loads.Halfword(ctx.R9 + 24u);
            L2:
                Scheduler.Cycles += 32;
                // Bit 0 of the chosen halfword picks the counter: set increments R4+1364, clear
                // increments R4+1360. Every conditional block tests the same Z, so exactly one
                // read-increment-write happens.
                uint uint_24 = ctx.R0 & unchecked( (uint)1u );
                ctx.Z = uint_24 == 0u;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 2;
                    ctx.R0 = Loads.Word(ctx.R4 + 1364u);
                }
                if (!ctx.Z)
                {
                    ctx.R0 = ctx.R0 + 1u;
                }
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 14;
                    Memory.Write32(ctx.R4 + 1364u, ctx.R0);
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += 2;
                    ctx.R0 = Loads.Word(ctx.R4 + 1360u);
                }
                if (ctx.Z)
                {
                    ctx.R0 = ctx.R0 + 1u;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += 14;
                    Memory.Write32(ctx.R4 + 1360u, ctx.R0);
                }
                Scheduler.Cycles += 22;
                goto L4;
            // Reached when bit 1 of record+8 is set; this path skips the bit-8 and bit-0 tests and
            // joins the others at L4.
            L3:
                Scheduler.Cycles += 28;
                ctx.R0 = Loads.Word(ctx.R4 + 1348u);
                ctx.R0 = ctx.R0 + 1u;
                Memory.Write32(ctx.R4 + 1348u, ctx.R0);
            L4:
                Scheduler.Cycles += 38;
                ctx.R0 = Loads.Halfword(ctx.R9 + 20u);
                ctx.R1 = ctx.R7;
                // Left 17 then right 31 isolates bit 14 of record+20; when set, R4+1368 is
                // incremented regardless of which counter was chosen above. C takes bit 30 of the
                // shifted value, the last bit moved out by the right shift.
                ctx.R0 = ctx.R0 << 17;
                uint uint_25 = ctx.R0 >> 31;
                ctx.N = (int)uint_25 < 0;
                ctx.Z = uint_25 == 0u;
                ctx.C = (ctx.R0 & 1073741824u) != 0;
                ctx.R0 = uint_25;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 2;
                    ctx.R0 = Loads.Word(ctx.R4 + 1368u);
                }
                if (!ctx.Z)
                {
                    ctx.R0 = ctx.R0 + 1u;
                }
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 14;
                    Memory.Write32(ctx.R4 + 1368u, ctx.R0);
                }
                // FUN_027F0994 receives R0 = R4+404 and R1 = record-16.
                ctx.R0 = ctx.R5;
                Scheduler.Cycles += 22;
                ctx.R14 = 41881208u;
                Recomp.PushActiveCall(41881208u);
                Funcs.FUN_027F0994(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41881208u))
                {
                    return;
                }
            L5:
                Scheduler.Cycles += 48;
                // The pointer is fetched again through the literal, and the halfword at offset
                // 1068 from it (1024 plus 44) is cleared.
                ctx.R0 = Loads.Word(41881388u);
                ctx.R1 = 0u;
                ctx.R0 = Loads.Word(ctx.R0);
                ctx.R0 = ctx.R0 + 1024u;
                Memory.Write16(ctx.R0 + 44, (ushort)ctx.R1);
                // FUN_027ECB44 receives the halfword at record+2.
                ctx.R0 = Loads.Halfword(ctx.R9 + 2u);
                Scheduler.Cycles += 22;
                ctx.R14 = 41881236u;
                Recomp.PushActiveCall(41881236u);
                Funcs.FUN_027ECB44(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41881236u))
                {
                    return;
                }
            L6:
                Scheduler.Cycles += 8;
                // A zero result goes straight to L7. A nonzero result calls FUN_027EC8C0 with the
                // same record+2 halfword, unless bit 13 (0x2000) of record+20 is set.
                uint uint_26 = ctx.R0;
                uint uint_27 = 0u;
                uint uint_28 = uint_26 - uint_27;
                ctx.Z = uint_28 == 0u;
                ctx.V = (int)((uint_26 ^ uint_27) & (uint_26 ^ uint_28)) < 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += 22;
                }
                else
                {
                    Scheduler.Cycles += 14;
                    ctx.R0 = Loads.Halfword(ctx.R9 + 20u);
                    uint uint_29 = ctx.R0 & unchecked( (uint)8192u );
                    ctx.N = (int)uint_29 < 0;
                    ctx.Z = uint_29 == 0u;
                    ctx.C = false;
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += 22;
                    }
                    else
                    {
                        Scheduler.Cycles += 10;
                        ctx.R0 = Loads.Halfword(ctx.R9 + 2u);
                        Scheduler.Cycles += 22;
                        ctx.R14 = 41881264u;
                        Recomp.PushActiveCall(41881264u);
                        Funcs.FUN_027EC8C0(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41881264u))
                        {
                            return;
                        }
                    }
                }
            L7:
                Scheduler.Cycles += 8;
                // A zero second argument ends the routine at L11 with no further calls.
                uint uint_30 = ctx.R8;
                uint uint_31 = 0u;
                uint uint_32 = uint_30 - uint_31;
                ctx.N = (int)uint_32 < 0;
                ctx.Z = uint_32 == 0u;
                ctx.C = uint_30 >= uint_31;
                ctx.V = (int)((uint_30 ^ uint_31) & (uint_30 ^ uint_32)) < 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += 22;
                    goto L11;
                }
                Scheduler.Cycles += 14;
                // A nonzero halfword at R5+8 leads to FUN_027F09CC with R0 = 0 and then the
                // epilogue; zero moves on to the checks on the R6 area in L9.
                ctx.R0 = Loads.Halfword(ctx.R5 + 8u);
                uint uint_33 = ctx.R0;
                uint uint_34 = 0u;
                uint uint_35 = uint_33 - uint_34;
                ctx.N = (int)uint_35 < 0;
                ctx.Z = uint_35 == 0u;
                ctx.C = uint_33 >= uint_34;
                ctx.V = (int)((uint_33 ^ uint_34) & (uint_33 ^ uint_35)) < 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += 22;
                    goto L9;
                }
                Scheduler.Cycles += 8;
                ctx.R0 = 0u;
                Scheduler.Cycles += 22;
                ctx.R14 = 41881292u;
                Recomp.PushActiveCall(41881292u);
                Funcs.FUN_027F09CC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41881292u))
                {
                    return;
                }
            L8:
                Scheduler.Cycles += 4;
                Scheduler.Cycles += 22;
                goto L11;
            L9:
                Scheduler.Cycles += 30;
                // Adding 254 and then 65280 adds 65534, and masking to 16 bits makes this the
                // halfword minus 2 modulo 65536. The unsigned "above 1" exit therefore lets only 2
                // and 3 through: 3 gives 1 and continues, 1 gives 65535 and exits, 0 gives 65534
                // and exits.
                ctx.R0 = Loads.Halfword(ctx.R6 + 12u);
                ctx.R0 = ctx.R0 + 254u;
                ctx.R0 = ctx.R0 + 65280u;
                ctx.R0 = ctx.R0 << 16;
                ctx.R0 = ctx.R0 >> 16;
                uint uint_36 = ctx.R0;
                uint uint_37 = 1u;
                uint uint_38 = uint_36 - uint_37;
                ctx.N = (int)uint_38 < 0;
                ctx.Z = uint_38 == 0u;
                ctx.C = uint_36 >= uint_37;
                ctx.V = (int)((uint_36 ^ uint_37) & (uint_36 ^ uint_38)) < 0;
                // C set with Z clear is the unsigned "higher" condition, so an adjusted value
                // above 1 leaves for the epilogue.
                if (ctx.C && !ctx.Z)
                {
                    Scheduler.Cycles += 22;
                    goto L11;
                }
                Scheduler.Cycles += 14;
                // The next call also needs the halfword at R6+8 to equal exactly 64 and the one at
                // R6+14 to be nonzero; failing either goes to the epilogue.
                ctx.R0 = Loads.Halfword(ctx.R6 + 8u);
                uint uint_39 = ctx.R0;
                uint uint_40 = 64u;
                uint uint_41 = uint_39 - uint_40;
                ctx.N = (int)uint_41 < 0;
                ctx.Z = uint_41 == 0u;
                ctx.C = uint_39 >= uint_40;
                ctx.V = (int)((uint_39 ^ uint_40) & (uint_39 ^ uint_41)) < 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 22;
                    goto L11;
                }
                Scheduler.Cycles += 14;
                ctx.R0 = Loads.Halfword(ctx.R6 + 14u);
                uint uint_42 = ctx.R0;
                uint uint_43 = 0u;
                uint uint_44 = uint_42 - uint_43;
                ctx.N = (int)uint_44 < 0;
                ctx.Z = uint_44 == 0u;
                ctx.C = uint_42 >= uint_43;
                ctx.V = (int)((uint_42 ^ uint_43) & (uint_42 ^ uint_44)) < 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += 22;
                    goto L11;
                }
                Scheduler.Cycles += 10;
                // FUN_027ECC10 receives the halfword at R6+136.
                ctx.R0 = Loads.Halfword(ctx.R6 + 136u);
                Scheduler.Cycles += 22;
                ctx.R14 = 41881356u;
                Recomp.PushActiveCall(41881356u);
                Funcs.FUN_027ECC10(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41881356u))
                {
                    return;
                }
            L10:
                Scheduler.Cycles += 16;
                // The halfword at R6+142 is loaded and compared only when the call returned zero.
                // FUN_027EA858 is therefore called with R0 = 1 only when both the result and that
                // halfword are zero.
                uint uint_45 = ctx.R0;
                uint uint_46 = 0u;
                uint uint_47 = uint_45 - uint_46;
                ctx.N = (int)uint_47 < 0;
                ctx.Z = uint_47 == 0u;
                ctx.C = uint_45 >= uint_46;
                ctx.V = (int)((uint_45 ^ uint_46) & (uint_45 ^ uint_47)) < 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += 2;
                    ctx.R0 = Loads.Halfword(ctx.R6 + 142u);
                }
                if (ctx.Z)
                {
                    uint uint_48 = ctx.R0;
                    uint uint_49 = 0u;
                    uint uint_50 = uint_48 - uint_49;
                    ctx.N = (int)uint_50 < 0;
                    ctx.Z = uint_50 == 0u;
                    ctx.C = uint_48 >= uint_49;
                    ctx.V = (int)((uint_48 ^ uint_49) & (uint_48 ^ uint_50)) < 0;
                }
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 22;
                }
                else
                {
                    Scheduler.Cycles += 8;
                    ctx.R0 = 1u;
                    Scheduler.Cycles += 22;
                    ctx.R14 = 41881380u;
                    Recomp.PushActiveCall(41881380u);
                    Funcs.FUN_027EA858(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41881380u))
                    {
                        return;
                    }
                }
            L11:
                do
                {
                    // Reads the eight saved words back into R3–R9 and R14 from the frame at R13
                    // and releases its 32 bytes. The restored R14 is then used as the branch
                    // target, like a popped program counter.
                    Scheduler.Cycles += 10;
                    uint r13_0 = ctx.R13;
                    uint r13_1 = r13_0;
                    ctx.R3 = Memory.Read32(r13_1);
                    ctx.R4 = Memory.Read32(r13_1 + 4u);
                    ctx.R5 = Memory.Read32(r13_1 + 8u);
                    ctx.R6 = Memory.Read32(r13_1 + 12u);
                    ctx.R7 = Memory.Read32(r13_1 + 16u);
                    ctx.R8 = Memory.Read32(r13_1 + 20u);
                    ctx.R9 = Memory.Read32(r13_1 + 24u);
                    ctx.R14 = Memory.Read32(r13_1 + 28u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_1, 8);
                    ctx.R13 = r13_0 + 32u;
                    uint _jump_target = ctx.R14;
                    // The jump cost depends on the target and on its bit 0, the Thumb state the
                    // popped value requests.
                    Scheduler.Cycles += CPUTiming.JumpCycles(_jump_target, (_jump_target & 1u) != 0);
                    // The usual exit: the popped address, with its low bit masked, equals the
                    // caller's return address captured on entry.
                    if ((_jump_target & unchecked( (uint)4294967294u )) == _returnAddress)
                    {
                        goto L12;
                    }
                    // Popped addresses that fall on one of this routine's labels continue the body
                    // there instead of returning.
                    switch (_jump_target & unchecked( (uint)4294967294u ))
                    {
                        case 41881124u: { goto L1; }
                        case 41881128u: { goto L2; }
                        case 41881160u: { goto L3; }
                        case 41881172u: { goto L4; }
                        case 41881264u: { goto L7; }
                        case 41881296u: { goto L9; }
                        case 41881380u: { goto L11; }
                        default:
                        {
                            // Any other address inside the routine's own range has no label to
                            // land on and raises a JumpError. Addresses outside it go to
                            // IndirectJump, then TailJump with the caller's return address.
                            if ((_jump_target & unchecked( (uint)4294967294u )) >= unchecked( (uint)41881042u ) && (_jump_target & unchecked( (uint)4294967294u )) < unchecked( (uint)41881384u ) + 4)
                            {
                                throw Recomp.JumpError("FUN_027F0DD0", 41881384u, _jump_target);
                            }
                            uint _bxPC = ctx.R14;
                            Recomp.IndirectJump(ctx, _jump_target);
                            Recomp.TailJump(ctx, _bxPC, _returnAddress);
                            break;
                        }
                    }
                } while (false);
            // The mask clears CPSR bit 5, the Thumb bit, which is then set from bit 0 of R14. The
            // state on return therefore follows the popped address.
            L12:
                ctx.WriteCPSR(ctx.CPSR & unchecked( (uint)4294967263u ) | (ctx.R14 & 1u) << 5, 255);
            }
        }
    }
}
