/*
 * Emulates two ARM9 Thumb routines that share one RecompContext, which holds the guest registers
 * and flags, alongside a guest stack in emulated memory and a running cycle count in
 * Scheduler.Cycles. FUN_0203609C takes a value in R0 and builds a 16-byte stack block from it and
 * from the result of FUN_020A532C. It then queries that block three times through FUN_02032D04.
 * Depending on the first answer, it either passes two answers to FUN_02035F88, or looks up an
 * object with FUN_0203611C, calls a function pointer reached through that object and updates one
 * bit of a halfword in it. FUN_0203611C either returns an address in one of two tables or defers
 * to FUN_020BDC98. Both methods can be re-entered partway through via pending-resume checks, and
 * both end by popping a saved return address and routing it.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using Memory = NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            // func 0x0203609C -> 0x0203611C (128 bytes)
            public static void FUN_0203609C(RecompContext ctx)
            {
                // Records entry at the guest address. __entryLR keeps the caller's return address
                // without its Thumb bit, so the epilogue can tell an ordinary return from a jump
                // elsewhere.
                Recomp.NoteEntry(0x0203609C);
                uint __entryLR = ctx.R14 & ~1u;
                // Each resume address is the return point of a call inside this body. Taking one
                // skips the prologue and continues right after that call, so the stack frame and
                // registers must already hold what the interrupted run left there.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x020360A6)) goto L_020360A6;
                    if (Recomp.TakePendingResume(0x020360B8)) goto L_020360B8;
                    if (Recomp.TakePendingResume(0x020360C4)) goto L_020360C4;
                    if (Recomp.TakePendingResume(0x020360CE)) goto L_020360CE;
                    if (Recomp.TakePendingResume(0x020360D4)) goto L_020360D4;
                    if (Recomp.TakePendingResume(0x020360E2)) goto L_020360E2;
                    if (Recomp.TakePendingResume(0x020360E4)) goto L_020360E4;
                    if (Recomp.TakePendingResume(0x020360EC)) goto L_020360EC;
                    if (Recomp.TakePendingResume(0x020360F8)) goto L_020360F8;
                    if (Recomp.TakePendingResume(0x02036100)) goto L_02036100;
                    if (Recomp.TakePendingResume(0x02036112)) goto L_02036112;
                }
                // Charges the fetch cost for this block. If the count has reached the scheduler's
                // next event, pending events run before any guest state changes.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02036080u, 2, true) + CPUTiming.FetchCycles(0x020360A0u, 3, true);
                Recomp.NoteBlock(ctx, 0x0203609C);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0203609C);
                uint __sp_0203609C = ctx.R13;
                // Pushes R3–R7 and LR as six words below SP, with R3 at the lowest address and LR
                // at +20. The epilogue reads them back in the same order from the same base.
                uint __saveBase_0203609C = __sp_0203609C - 24u;
                Memory.Write32(__saveBase_0203609C + 0, ctx.R3);
                Memory.Write32(__saveBase_0203609C + 4, ctx.R4);
                Memory.Write32(__saveBase_0203609C + 8, ctx.R5);
                Memory.Write32(__saveBase_0203609C + 12, ctx.R6);
                Memory.Write32(__saveBase_0203609C + 16, ctx.R7);
                Memory.Write32(__saveBase_0203609C + 20, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__saveBase_0203609C, 6, true);
                ctx.R13 = __sp_0203609C - 24u;
                // Reserves a further 16 bytes of locals. Those four words, at SP+0 through SP+0xC,
                // are filled below and passed by address to FUN_02032D04.
                ctx.R13 = ctx.R13 - 16u;
                // R4 = R0, the incoming argument, kept across the call. Adding zero sets N and Z
                // from the value and always leaves C and V false.
                uint __x_8 = ctx.R0;
                uint __y_9 = 0x00000000u;
                uint __r_10 = __x_8 + __y_9;
                ctx.N = (int)__r_10 < 0;
                ctx.Z = __r_10 == 0u;
                ctx.C = __r_10 < __x_8;
                ctx.V = (((__x_8 ^ __r_10) & (__y_9 ^ __r_10)) >> 31) != 0u;
                ctx.R4 = __r_10;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A532Cu, true);
                // The return address has bit 0 set to mark Thumb state. The call is pushed on the
                // active-call list under the even return address, which is also the resume address
                // checked at entry.
                ctx.R14 = 0x020360A7u;
                Recomp.PushActiveCall(0x020360A6u);
                Funcs.FUN_020A532C(ctx);
                Recomp.PopActiveCall();
                // If the runtime is unwinding and will not resume at this return point, the method
                // returns at once without running the rest of its body. The same check follows
                // each call below.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020360A6u)) return;
L_020360A6:
                ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020360A0u, 9, true);
                // R7 keeps the address of the local block. It is the first argument to every
                // FUN_02032D04 call, and those calls may change R0 but not R7.
                ctx.R7 = ctx.R13;
                // Fills the local block as {result, arg, result, arg}: FUN_020A532C's result goes
                // to SP+0 and SP+8, and the original argument in R4 goes to SP+4 and SP+0xC.
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 0x8, ctx.R0);
                NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
                uint __x_18 = ctx.R7;
                uint __y_19 = 0x00000000u;
                uint __r_20 = __x_18 + __y_19;
                ctx.C = __r_20 < __x_18;
                ctx.V = (((__x_18 ^ __r_20) & (__y_19 ^ __r_20)) >> 31) != 0u;
                ctx.R0 = __r_20;
                uint __t_22 = 0x00000000u;
                ctx.N = (int)__t_22 < 0;
                ctx.Z = __t_22 == 0u;
                // First query: FUN_02032D04(block, 0). Its result is kept in R4 and later decides
                // which branch runs.
                ctx.R1 = __t_22;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 0xC, ctx.R4);
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 0x4, ctx.R4);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04u, true);
                ctx.R14 = 0x020360B9u;
                Recomp.PushActiveCall(0x020360B8u);
                Funcs.FUN_02032D04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020360B8u)) return;
L_020360B8:
                ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020360A0u, 4, true) + CPUTiming.FetchCycles(0x020360C0u, 2, true);
                // R4 now holds the first query's result, which replaces the saved argument. The
                // second query, FUN_02032D04(block, 1), is prepared next.
                ctx.R4 = ctx.R0;
                uint __x_30 = ctx.R7;
                uint __y_31 = 0x00000000u;
                uint __r_32 = __x_30 + __y_31;
                ctx.C = __r_32 < __x_30;
                ctx.V = (((__x_30 ^ __r_32) & (__y_31 ^ __r_32)) >> 31) != 0u;
                ctx.R0 = __r_32;
                ctx.R1 = 0x00000001u;
                uint __t_34 = 0x00000001u;
                ctx.N = (int)__t_34 < 0;
                ctx.Z = __t_34 == 0u;
                // R5 starts as 1 and is a flag that the third query can clear. It is set here,
                // before the call, so only a zero third result changes it.
                ctx.R5 = __t_34;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04u, true);
                ctx.R14 = 0x020360C5u;
                Recomp.PushActiveCall(0x020360C4u);
                Funcs.FUN_02032D04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020360C4u)) return;
L_020360C4:
                ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020360C0u, 5, true);
                // R6 keeps the second query's result. The third query uses index 2.
                ctx.R6 = ctx.R0;
                uint __x_36 = ctx.R7;
                uint __y_37 = 0x00000000u;
                uint __r_38 = __x_36 + __y_37;
                ctx.C = __r_38 < __x_36;
                ctx.V = (((__x_36 ^ __r_38) & (__y_37 ^ __r_38)) >> 31) != 0u;
                ctx.R0 = __r_38;
                uint __t_40 = 0x00000002u;
                ctx.N = (int)__t_40 < 0;
                ctx.Z = __t_40 == 0u;
                ctx.R1 = __t_40;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04u, true);
                ctx.R14 = 0x020360CFu;
                Recomp.PushActiveCall(0x020360CEu);
                Funcs.FUN_02032D04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020360CEu)) return;
L_020360CE:
                ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020360C0u, 2, true);
                uint __x_42 = ctx.R0;
                ctx.Z = __x_42 == 0u;
                // A nonzero third result keeps R5 = 1. A zero result falls through and sets R5 =
                // 0, so R5 holds that result as a boolean.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020360D4u, true);
                    goto L_020360D4;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020360C0u, 1, true);
                ctx.R5 = 0x00000000u;
L_020360D4:
                ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020360C0u, 3, true);
                // Charges a literal-pool word read for the constant 0x1004. That constant is
                // compared for equality with the first query's result in R4.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02036118u);
                ctx.R0 = 0x00001004u;
                uint __x_45 = ctx.R4;
                uint __y_46 = ctx.R0;
                uint __r_47 = unchecked(__x_45 - __y_46);
                ctx.Z = __r_47 == 0u;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020360E4u, true);
                    goto L_020360E4;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020360C0u, 3, true) + CPUTiming.FetchCycles(0x020360E0u, 1, true);
                // Equal case: calls FUN_02035F88(R6, R5), with the second query's result and the
                // flag. Control then goes straight to the common exit, which returns 0.
                ctx.R0 = ctx.R6;
                uint __x_49 = ctx.R5;
                uint __y_50 = 0x00000000u;
                uint __r_51 = __x_49 + __y_50;
                ctx.N = (int)__r_51 < 0;
                ctx.Z = __r_51 == 0u;
                ctx.C = __r_51 < __x_49;
                ctx.V = (((__x_49 ^ __r_51) & (__y_50 ^ __r_51)) >> 31) != 0u;
                ctx.R1 = __r_51;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02035F88u, true);
                ctx.R14 = 0x020360E3u;
                Recomp.PushActiveCall(0x020360E2u);
                Funcs.FUN_02035F88(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020360E2u)) return;
L_020360E2:
                ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020360E0u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02036112u, true);
                goto L_02036112;
L_020360E4:
                ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020360E0u, 4, true);
                // Not-equal case: calls FUN_0203611C(R4, R6), with the first and second query
                // results, to get an object address.
                ctx.R0 = ctx.R4;
                uint __x_53 = ctx.R6;
                uint __y_54 = 0x00000000u;
                uint __r_55 = __x_53 + __y_54;
                ctx.N = (int)__r_55 < 0;
                ctx.Z = __r_55 == 0u;
                ctx.C = __r_55 < __x_53;
                ctx.V = (((__x_53 ^ __r_55) & (__y_54 ^ __r_55)) >> 31) != 0u;
                ctx.R1 = __r_55;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203611Cu, true);
                ctx.R14 = 0x020360EDu;
                Recomp.PushActiveCall(0x020360ECu);
                Funcs.FUN_0203611C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020360ECu)) return;
L_020360EC:
                ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020360E0u, 2, true);
                uint __x_56 = ctx.R0;
                uint __y_57 = 0x00000000u;
                uint __r_58 = unchecked(__x_56 + __y_57);
                ctx.Z = __r_58 == 0u;
                ctx.C = __r_58 < __x_56;
                ctx.V = (((__x_56 ^ __r_58) & (__y_57 ^ __r_58)) >> 31) != 0u;
                ctx.R4 = __r_58;
                // A zero result from FUN_0203611C skips the indirect call and the bit update and
                // goes straight to the exit. R4 keeps the returned address for the bit update.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02036112u, true);
                    goto L_02036112;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020360E0u, 4, true);
                // Reads the object's first word as a pointer, then loads the function pointer
                // stored 16 bytes past that pointer. The call keeps R0 as the object and passes R1
                // = R5.
                ctx.R2 = Loads.Word(ctx.R0);
                uint __x_59 = ctx.R5;
                uint __y_60 = 0x00000000u;
                uint __r_61 = __x_59 + __y_60;
                ctx.N = (int)__r_61 < 0;
                ctx.Z = __r_61 == 0u;
                ctx.C = __r_61 < __x_59;
                ctx.V = (((__x_59 ^ __r_61) & (__y_60 ^ __r_61)) >> 31) != 0u;
                ctx.R1 = __r_61;
                ctx.R2 = Loads.Word(ctx.R2 + 16u);
                uint __jt_target_020360F8 = ctx.R2;
                ctx.R14 = 0x020360F9u;
                // The target's bit 0 selects Thumb or ARM timing. LookupFunc resolves the guest
                // address to a callable, and the unwinding check uses 0x020360F8 as the resume
                // point, as the direct calls do.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(__jt_target_020360F8, (__jt_target_020360F8 & 1u) != 0);
                ctx.R14 = 0x020360F9u;
                Recomp.LookupFunc(__jt_target_020360F8).Invoke(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020360F8u)) return;
L_020360F8:
                ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020360E0u, 3, true);
                // R2 = 1 if R5 is nonzero and 0 otherwise. It is only a boolean copy of the flag,
                // used for the bit update below.
                ctx.R2 = 0x00000001u;
                uint __x_64 = ctx.R5;
                uint __y_65 = 0x00000000u;
                uint __r_66 = unchecked(__x_64 - __y_65);
                ctx.Z = __r_66 == 0u;
                ctx.V = (((__x_64 ^ __y_65) & (__x_64 ^ __r_66)) >> 31) != 0u;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02036100u, true);
                    goto L_02036100;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020360E0u, 1, true);
                ctx.R2 = 0x00000000u;
L_02036100:
                ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02036100u, 9, true);
                // Loads the halfword at object+0x24 and clears bit 1 with the mask ~2. Other bits
                // are kept.
                ctx.R1 = Loads.Halfword(ctx.R4 + 0x24u);
                ctx.R0 = 0x00000002u;
                ctx.R1 = ctx.R1 & ~ctx.R0;
                // Shifts R2's low bit into bit 1. For R2 = 1: 1<<16>>16 = 1, <<31 = 0x80000000,
                // >>30 = 2, so OR-ing sets bit 1. For R2 = 0 the result is 0 and bit 1 stays
                // clear.
                ctx.R0 = ctx.R2 << 16;
                ctx.R0 = ctx.R0 >> 16;
                ctx.R0 = ctx.R0 << 31;
                uint __t_69 = ctx.R0 >> 30;
                // Carry takes bit 29, the last bit shifted out by the logical shift right of 30.
                ctx.C = (ctx.R0 & 0x20000000u) != 0u;
                ctx.R0 = __t_69;
                ctx.R0 = ctx.R0 | ctx.R1;
                // Writes back only the low 16 bits, so object+0x24 has bit 1 equal to the flag
                // from the third query.
                NTRModern.ARM9.Memory.Write16(ctx.R4 + 0x24u, (ushort)ctx.R0);
L_02036112:
                ;
                // The common exit, reached by all three paths. It must run with SP still 16 bytes
                // below the saved registers.
                uint __addr_73;
                do
                {
                    NTRModern.ARM9.Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02036100u, 3, true);
                    uint __r_71 = 0x00000000u;
                    ctx.N = (int)__r_71 < 0;
                    ctx.Z = __r_71 == 0u;
                    // Every path returns 0 in R0. None of the query or call results is returned.
                    ctx.R0 = __r_71;
                    // Frees the 16-byte local block, so SP points back at the six saved words.
                    // They are read back from here and SP ends 24 bytes higher, as it was on
                    // entry.
                    ctx.R13 = ctx.R13 + 0x10u;
                    uint __coreSaveBase_72 = ctx.R13;
                    uint __saveBase_72 = __coreSaveBase_72;
                    ctx.R3 = Memory.Read32(__saveBase_72 + 0);
                    ctx.R4 = Memory.Read32(__saveBase_72 + 4);
                    ctx.R5 = Memory.Read32(__saveBase_72 + 8);
                    ctx.R6 = Memory.Read32(__saveBase_72 + 12);
                    ctx.R7 = Memory.Read32(__saveBase_72 + 16);
                    // The saved LR is read into __addr_73 rather than into R14, and the code jumps
                    // to it as a pop into PC.
                    __addr_73 = Memory.Read32(__saveBase_72 + 20);
                    NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(__saveBase_72, 6, false);
                    ctx.R13 = __coreSaveBase_72 + 24u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(__addr_73, (__addr_73 & 1u) != 0u);
                    // The normal case: the popped address equals the caller's return address, so
                    // the loop exits to the CPSR update and the method returns.
                    if ((__addr_73 & ~1u) == (__entryLR)) goto L___restart_tail_call_1;
                    // A popped address that is one of this method's own branch targets re-enters
                    // the body there. Any other address inside the method's range throws. An
                    // address outside the method is run through IndirectJump and then TailJump.
                    switch (__addr_73 & ~1u)
                    {
                        case 0x020360D4:
                            goto L_020360D4;
                        case 0x020360E4:
                            goto L_020360E4;
                        case 0x020360F8:
                            goto L_020360F8;
                        case 0x02036100:
                            goto L_02036100;
                        case 0x02036112:
                            goto L_02036112;
                        default:
                            {
                                if ((__addr_73 & ~1u) >= 0x0203609Eu && (__addr_73 & ~1u) <= 0x0203611Bu)
                                    throw Recomp.JumpError("FUN_0203609C", 0x02036116u, __addr_73);
                                uint __saveLR = ctx.R14;
                                Recomp.IndirectJump(ctx, __addr_73);
                                Recomp.TailJump(ctx, __saveLR, __entryLR);
                                break;
                            }
                    }
L___restart_tail_call_1: ;
                    goto __tailcall_restart;
__tailcall_restart: ;
                } while (false);
                // Sets CPSR bit 5, the Thumb state bit, from bit 0 of the popped address. An even
                // return address therefore leaves the CPU in ARM state.
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((__addr_73 & 1u) << 5), 0xFF);
            }

            // func 0x0203611C -> 0x02036168 (76 bytes)
            public static void FUN_0203611C(RecompContext ctx)
            {
                // Takes a value in R0 and an index in R1, and returns a result in R0. __retAddr
                // collects the popped return address from whichever of the three exits runs, so
                // the shared final line can set the Thumb bit.
                Recomp.NoteEntry(0x0203611C);
                uint __entryLR = ctx.R14 & ~1u;
                uint __retAddr;
                // The only resume point reached by a call is the one after FUN_020BDC98. The other
                // two resume addresses are also branch targets in this body.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x02036136)) goto L_02036136;
                    if (Recomp.TakePendingResume(0x02036148)) goto L_02036148;
                    if (Recomp.TakePendingResume(0x0203615A)) goto L_0203615A;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02036100u, 2, true) + CPUTiming.FetchCycles(0x02036120u, 5, true);
                Recomp.NoteBlock(ctx, 0x0203611C);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0203611C);
                uint __sp_0203611C = ctx.R13;
                // Pushes R3 and LR as two words. Each of the three exits pops them from the same
                // base and adds 8 to SP.
                uint __saveBase_0203611C = __sp_0203611C - 8u;
                Memory.Write32(__saveBase_0203611C + 0, ctx.R3);
                Memory.Write32(__saveBase_0203611C + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__saveBase_0203611C, 2, true);
                ctx.R13 = __sp_0203611C - 8u;
                // R3 keeps the original R0 and R2 keeps the original R1, because R0 and R1 are
                // reused for the constant and the table address.
                ctx.R3 = ctx.R0;
                ctx.R0 = 0x00000001u;
                // 1 << 8 gives 0x100, the first value the argument is compared with.
                ctx.R0 = ctx.R0 << 8;
                ctx.R2 = ctx.R1;
                uint __x_4 = ctx.R3;
                uint __y_5 = ctx.R0;
                uint __r_6 = unchecked(__x_4 - __y_5);
                ctx.Z = __r_6 == 0u;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02036136u, true);
                    goto L_02036136;
                }
                NTRModern.ARM9.Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02036120u, 6, true);
                // Computes R2 * 5, then shifts left by 6, giving R2 * 320. For R1 = 2 the result
                // is 0x0219C9AC + 640 = 0x0219CC2C.
                ctx.R0 = ctx.R2 << 2;
                ctx.R0 = ctx.R2 + ctx.R0;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203615Cu);
                ctx.R1 = 0x0219C9ACu;
                ctx.R0 = ctx.R0 << 6;
                uint __x_8 = ctx.R1;
                uint __y_9 = ctx.R0;
                uint __r_10 = __x_8 + __y_9;
                ctx.N = (int)__r_10 < 0;
                ctx.Z = __r_10 == 0u;
                ctx.C = __r_10 < __x_8;
                ctx.V = (((__x_8 ^ __r_10) & (__y_9 ^ __r_10)) >> 31) != 0u;
                ctx.R0 = __r_10;
                uint __coreSaveBase_11 = ctx.R13;
                uint __saveBase_11 = __coreSaveBase_11;
                // Returns early with R0 pointing into the first table. The pop restores R3, which
                // leaves the computed R0 as the result.
                ctx.R3 = Memory.Read32(__saveBase_11 + 0);
                uint __addr_12 = Memory.Read32(__saveBase_11 + 4);
                __retAddr = __addr_12;
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(__saveBase_11, 2, false);
                ctx.R13 = __coreSaveBase_11 + 8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(__addr_12, (__addr_12 & 1u) != 0u);
                // A return to the caller leaves through the restart label, which sets the Thumb
                // bit from the return address and returns.
                if ((__addr_12 & ~1u) == (__entryLR)) goto L___restart_1;
                switch (__addr_12 & ~1u)
                {
                    case 0x02036136:
                        goto L_02036136;
                    case 0x02036148:
                        goto L_02036148;
                    default:
                        {
                            // A popped address inside this method that is not a known target
                            // throws a jump error tagged with this exit's location.
                            if ((__addr_12 & ~1u) >= 0x0203611Eu && (__addr_12 & ~1u) <= 0x02036167u)
                                throw Recomp.JumpError("FUN_0203611C", 0x02036134u, __addr_12);
                            uint __saveLR = ctx.R14;
                            Recomp.IndirectJump(ctx, __addr_12);
                            Recomp.TailJump(ctx, __saveLR, __entryLR);
                            break;
                        }
                }
L___restart_1: ;
                goto __tailcall_restart_0;
L_02036136:
                ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02036120u, 3, true);
                // R0 still holds 0x100 on the fall-through path, so this compares the argument
                // with 0x101.
                ctx.R0 = ctx.R0 + 0x00000001u;
                uint __x_14 = ctx.R3;
                uint __y_15 = ctx.R0;
                uint __r_16 = unchecked(__x_14 - __y_15);
                ctx.Z = __r_16 == 0u;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02036148u, true);
                    goto L_02036148;
                }
                NTRModern.ARM9.Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02036120u, 2, true) + CPUTiming.FetchCycles(0x02036140u, 4, true);
                // Same stride of R2 * 320 as the first table, starting from 0x0219CEAC. For R1 = 1
                // the result is 0x0219CEAC + 320 = 0x0219CFEC.
                ctx.R0 = ctx.R2 << 2;
                ctx.R0 = ctx.R2 + ctx.R0;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02036160u);
                ctx.R1 = 0x0219CEACu;
                ctx.R0 = ctx.R0 << 6;
                uint __x_18 = ctx.R1;
                uint __y_19 = ctx.R0;
                uint __r_20 = __x_18 + __y_19;
                ctx.N = (int)__r_20 < 0;
                ctx.Z = __r_20 == 0u;
                ctx.C = __r_20 < __x_18;
                ctx.V = (((__x_18 ^ __r_20) & (__y_19 ^ __r_20)) >> 31) != 0u;
                ctx.R0 = __r_20;
                uint __coreSaveBase_21 = ctx.R13;
                uint __saveBase_21 = __coreSaveBase_21;
                ctx.R3 = Memory.Read32(__saveBase_21 + 0);
                uint __addr_22 = Memory.Read32(__saveBase_21 + 4);
                __retAddr = __addr_22;
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(__saveBase_21, 2, false);
                ctx.R13 = __coreSaveBase_21 + 8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(__addr_22, (__addr_22 & 1u) != 0u);
                if ((__addr_22 & ~1u) == (__entryLR)) goto L___restart_2;
                switch (__addr_22 & ~1u)
                {
                    case 0x02036136:
                        goto L_02036136;
                    case 0x02036148:
                        goto L_02036148;
                    default:
                        {
                            if ((__addr_22 & ~1u) >= 0x0203611Eu && (__addr_22 & ~1u) <= 0x02036167u)
                                throw Recomp.JumpError("FUN_0203611C", 0x02036146u, __addr_22);
                            uint __saveLR = ctx.R14;
                            Recomp.IndirectJump(ctx, __addr_22);
                            Recomp.TailJump(ctx, __saveLR, __entryLR);
                            break;
                        }
                }
L___restart_2: ;
                goto __tailcall_restart_0;
L_02036148:
                ;
                // Neither constant matched: R0 becomes the word read from 0x0219C0D0 plus 16.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02036140u, 9, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02036164u);
                ctx.R0 = 0x0219C0D0u;
                // R1 and R2 become the low 16 bits of the original argument and index. For an
                // argument of 0x00012345 R1 becomes 0x2345. The high halves are dropped before the
                // call.
                ctx.R1 = ctx.R3 << 16;
                ctx.R0 = Loads.Word(ctx.R0);
                ctx.R2 = ctx.R2 << 16;
                uint __x_23 = ctx.R0;
                uint __y_24 = 0x00000010u;
                uint __r_25 = __x_23 + __y_24;
                ctx.V = (((__x_23 ^ __r_25) & (__y_24 ^ __r_25)) >> 31) != 0u;
                ctx.R0 = __r_25;
                ctx.R1 = ctx.R1 >> 16;
                uint __t_27 = ctx.R2 >> 16;
                ctx.N = (int)__t_27 < 0;
                ctx.Z = __t_27 == 0u;
                ctx.C = (ctx.R2 & 0x00008000u) != 0u;
                ctx.R2 = __t_27;
                // Calls FUN_020BDC98, whose R0 result passes through the pop unchanged and becomes
                // this method's result.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020BDC98u, true);
                ctx.R14 = 0x0203615Bu;
                Recomp.PushActiveCall(0x0203615Au);
                Funcs.FUN_020BDC98(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203615Au)) return;
L_0203615A:
                ;
                // Pops R3 and the return address. This path cannot return to the address following
                // the call, because only the addresses 0x02036136 and 0x02036148 re-enter this
                // body.
                NTRModern.ARM9.Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02036140u, 1, true);
                uint __coreSaveBase_28 = ctx.R13;
                uint __saveBase_28 = __coreSaveBase_28;
                ctx.R3 = Memory.Read32(__saveBase_28 + 0);
                uint __addr_29 = Memory.Read32(__saveBase_28 + 4);
                __retAddr = __addr_29;
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(__saveBase_28, 2, false);
                ctx.R13 = __coreSaveBase_28 + 8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(__addr_29, (__addr_29 & 1u) != 0u);
                if ((__addr_29 & ~1u) == (__entryLR)) goto L___restart_3;
                switch (__addr_29 & ~1u)
                {
                    case 0x02036136:
                        goto L_02036136;
                    case 0x02036148:
                        goto L_02036148;
                    default:
                        {
                            if ((__addr_29 & ~1u) >= 0x0203611Eu && (__addr_29 & ~1u) <= 0x02036167u)
                                throw Recomp.JumpError("FUN_0203611C", 0x0203615Au, __addr_29);
                            uint __saveLR = ctx.R14;
                            Recomp.IndirectJump(ctx, __addr_29);
                            Recomp.TailJump(ctx, __saveLR, __entryLR);
                            break;
                        }
                }
L___restart_3: ;
                goto __tailcall_restart_0;
// All three exits meet here. The Thumb bit is set from the return address that the exit actually
// taken popped.
__tailcall_restart_0: ;
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((__retAddr & 1u) << 5), 0xFF);
            }
        }
    }
}
