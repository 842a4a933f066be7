/*
 * Two routines run guest ARM9 Thumb code against a shared RecompContext register file, the Memory
 * bus and the Scheduler cycle counter. FUN_02060608 saves r3-r5 and lr and calls FUN_02060574 on
 * its argument. It then chooses among calls to FUN_020CCC78, FUN_020CCD44, FUN_0206050C and
 * FUN_0206049C, using words at 0x020FF90C+0x68 and +0x4C, bits 14 and 10 of the word at
 * 0x0219C078+0x74, and whether its argument was zero. FUN_0206067C calls FUN_02029164 on the
 * object in r0 plus 0x30, may adjust the word at offset 0x38, and returns the object address plus
 * 0x30. Both charge fetch and jump cycles as they go, service scheduler events at entry, wrap
 * every call in PushActiveCall/PopActiveCall, and re-enter at a call's return label when a pending
 * resume names it. Each ends by popping the saved return address and either returning to the
 * caller or dispatching that address, then sets the CPSR Thumb bit from its bit 0.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using LibRecomp;
using Memory = NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            // Stack: push {r3,r4,r5,lr}; frame 16: [r13]=r3, [r13+4]=r4, [r13+8]=r5, [r13+12]=lr.
            public static void FUN_02060608(LibRecomp.RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry(0x02060608u);
                // _rc_target is the caller's return address with the Thumb bit cleared; a popped
                // pc equal to it means a normal return, and any other popped value goes through
                // the dispatch switch.
                uint _rc_target = ctx.R14 & ~1u;
                uint _rc_popped;
                // When a resume is pending, each TakePendingResume is tried against one call's
                // return address or one internal branch target, and a match jumps straight to that
                // label, so the prologue and its stack push are not repeated.
                if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02060610u)) goto L_r0;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02060632u)) goto L_rf;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02060634u)) goto L_r21;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0206063Eu)) goto L_r26;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02060656u)) goto L_r2e;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02060658u)) goto L_r31;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02060662u)) goto L_r36;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02060664u)) goto L_r39;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02060668u)) goto L_r3c;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02060670u)) goto L_r45;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02060600u, 4, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02060608u);
                // Pending scheduler events are serviced once at entry, after this block's fetch
                // cost is added and before the frame is pushed.
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02060608u);
                }
                var SP_0000 = ctx.R13;
                // The 16-byte frame holds r3, r4, r5 and lr from the lowest address up; the pops
                // at L_r36 and L_r45 read them back in the same order.
                ctx.R13 = SP_0000 - 16;
                Memory.Write32(ctx.R13 + 0, (uint)ctx.R3);
                Memory.Write32(ctx.R13 + 4, (uint)ctx.R4);
                Memory.Write32(ctx.R13 + 8, (uint)ctx.R5);
                Memory.Write32(ctx.R13 + 12, (uint)ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 4, true);

                // add r5, r0, #0x00000000 (flags update: false)
                var R0_0008 = ctx.R0;
                var R2_0009 = ((uint)0x00000000);
                // r5 keeps the incoming r0 so it can still be tested after FUN_02060574 returns
                // its result in r0; adding zero can never carry, so C and V end up clear.
                var R5_000A = R0_0008 + R2_0009;
                ctx.N = ((int)(R5_000A) < 0);
                ctx.Z = (R5_000A == 0);
                ctx.C = (R5_000A < R0_0008);
                ctx.V = (((int)((R0_0008 ^ R5_000A) & (R2_0009 ^ R5_000A))) < 0);
                ctx.R5 = R5_000A;

                // bl $0x02060574
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02060574u, true);
                // lr gets the return address 0x02060610 with bit 0 set for Thumb state; the
                // unflagged address is the one PushActiveCall, TryResumeAt and the resume check
                // use.
                ctx.R14 = 0x02060611u;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x02060610u);
                FUN_02060574(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                // If the callee left an unwind in progress, this frame resumes at the label below
                // when TryResumeAt accepts 0x02060610, and otherwise returns at once without
                // running the rest.
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02060610u)) return;
            // Return point of FUN_02060574; its result is saved in r4 for the comparison at L_r26.
            L_r0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02060600u, 3, true);

                // mov r4, r0
                ctx.R4 = ctx.R0;

                // cmp r5, #0x00000000 (flags update: true)
                var R5_000E = ctx.R5;
                // Comparing r5 with zero sets Z only for a zero argument, and the beq then skips
                // every check below and goes to the FUN_0206050C and FUN_0206049C calls at L_r39.
                var R2_000F = ((uint)0x00000000);
                var R1_0010 = R5_000E - R2_000F;
                ctx.N = ((int)(R1_0010) < 0);
                ctx.Z = (R1_0010 == 0);
                // An unsigned compare with zero always leaves C set.
                ctx.C = (R5_000E >= R2_000F);
                ctx.V = (((int)((R5_000E ^ R2_000F) & (R5_000E ^ R1_0010))) < 0);

                // beq $0x02060664 (equal?)
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02060664u, true);
                    goto L_r39;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02060600u, 5, true) + CPUTiming.FetchCycles(0x02060620u, 1, true);

                // ldr r0, [$02060674] (static:34601228)
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02060674u);
                // The literal pool word at 0x02060674 appears as the constant 0x020FF90C; the next
                // load reads offset 0x68 from that base.
                ctx.R0 = 0x020FF90Cu;
                // ldr r1, [r0, #0x68]
                ctx.R1 = Loads.Word(ctx.R0 + 104);

                // mov r0, #0x00000000
                ctx.R0 = 0x00000000u;

                // mvn r0, r0
                ctx.R0 = ~ctx.R0;

                // cmp r1, r0 (flags update: true)
                var R1_0018 = ctx.R1;
                // r0 is 0xFFFFFFFF after the mvn of zero, so Z is set only when the word at
                // 0x020FF90C+0x68 is all ones, which skips the FUN_020CCC78 branch.
                var R0_0019 = ctx.R0;
                var R3_001A = R1_0018 - R0_0019;
                ctx.Z = (R3_001A == 0);

                // beq $0x0206063E (equal?)
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0206063Eu, true);
                    goto L_r26;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02060620u, 6, true);

                // ldr r0, [$02060678] (static:35242104)
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02060678u);
                // Same literal pool pattern: 0x0219C078 is the base and offset 0x74 is the word
                // whose bits are tested here and at L_r26.
                ctx.R0 = 0x0219C078u;
                // ldr r1, [r0, #0x74]
                ctx.R1 = Loads.Word(ctx.R0 + 116);

                // mov r0, #0x00000001
                ctx.R0 = 0x00000001u;

                // lsl r0, r0, #0xe
                ctx.R0 = ctx.R0 << 14;

                // tst r0, r1
                var R3_0024 = ctx.R0 & ctx.R1;
                // 1 << 14 is 0x4000, so Z is set when bit 14 of that word is clear.
                ctx.Z = (R3_0024 == 0);

                // bne $02060632 (not equal?)
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02060632u, true);
                    goto L_rf;
                }
                // Bit 14 clear gives r0 = 1 here, and bit 14 set gives r0 = 0 at L_rf; the cmp at
                // L_r21 turns that value back into a branch, so FUN_020CCC78 is called only when
                // bit 14 is clear.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02060620u, 2, true);

                // mov r0, #0x00000001
                ctx.R0 = 0x00000001u;

                // b $02060634
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02060634u, true);
                goto L_r21;
            L_rf:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02060620u, 1, true);

                // mov r0, #0x00000000
                ctx.R0 = 0x00000000u;
            L_r21:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02060620u, 2, true);

                // cmp r0, #0x00000000 (flags update: true)
                var R0_0030 = ctx.R0;
                var R2_0031 = ((uint)0x00000000);
                var R1_0032 = R0_0030 - R2_0031;
                ctx.Z = (R1_0032 == 0);
                ctx.C = (R0_0030 >= R2_0031);
                ctx.V = (((int)((R0_0030 ^ R2_0031) & (R0_0030 ^ R1_0032))) < 0);

                // beq $0206063E (equal?)
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0206063Eu, true);
                    goto L_r26;
                }
                // FUN_020CCC78 receives r0 = 0; the flag-setting move also clears N and sets Z.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02060620u, 3, true);

                // mov r0, #0x00000000 (flags update: true)
                var R0_0034 = 0x00000000u;
                ctx.N = ((int)(R0_0034) < 0);
                ctx.Z = (R0_0034 == 0);
                ctx.R0 = R0_0034;

                // bl $0x020ccc78
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CCC78u, true);
                ctx.R14 = 0x0206063Fu;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x0206063Eu);
                FUN_020CCC78(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0206063Eu)) return;
            // Both paths from the first test meet here; the word at 0x020FF90C+0x4C is compared
            // with r4, the FUN_02060574 result, and equality returns at once through L_r45.
            L_r26:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02060620u, 1, true) + CPUTiming.FetchCycles(0x02060640u, 3, true);

                // ldr r0, [$02060674] (static:34601228)
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02060674u);
                ctx.R0 = 0x020FF90Cu;
                // ldr r0, [r0, #0x4c]
                ctx.R0 = Loads.Word(ctx.R0 + 76);

                // cmp r0, r4 (flags update: true)
                var R0_003C = ctx.R0;
                var R4_003D = ctx.R4;
                var R3_003E = R0_003C - R4_003D;
                ctx.N = ((int)(R3_003E) < 0);
                ctx.Z = (R3_003E == 0);
                ctx.C = (R0_003C >= R4_003D);
                ctx.V = (((int)((R0_003C ^ R4_003D) & (R0_003C ^ R3_003E))) < 0);

                // beq $0x02060670 (equal?)
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02060670u, true);
                    goto L_r45;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02060640u, 6, true);

                // ldr r0, [$02060678] (static:35242104)
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02060678u);
                ctx.R0 = 0x0219C078u;
                // ldr r1, [r0, #0x74]
                ctx.R1 = Loads.Word(ctx.R0 + 116);

                // mov r0, #0x00000001
                ctx.R0 = 0x00000001u;

                // lsl r0, r0, #0xa
                ctx.R0 = ctx.R0 << 10;

                // tst r0, r1
                var R1_004A = ctx.R0 & ctx.R1;
                // 1 << 10 is 0x400: bit 10 clear yields r0 = 1 and a call to FUN_020CCD44, while
                // bit 10 set yields r0 = 0 at L_r2e and the return at L_r45.
                ctx.Z = (R1_004A == 0);

                // bne $02060656 (not equal?)
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02060656u, true);
                    goto L_r2e;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02060640u, 2, true);

                // mov r0, #0x00000001
                ctx.R0 = 0x00000001u;

                // b $02060658
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02060658u, true);
                goto L_r31;
            L_r2e:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02060640u, 1, true);

                // mov r0, #0x00000000
                ctx.R0 = 0x00000000u;
            L_r31:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02060640u, 2, true);

                // cmp r0, #0x00000000 (flags update: true)
                var R0_0050 = ctx.R0;
                var R0_0051 = ((uint)0x00000000);
                var R3_0052 = R0_0050 - R0_0051;
                ctx.N = ((int)(R3_0052) < 0);
                ctx.Z = (R3_0052 == 0);
                ctx.C = (R0_0050 >= R0_0051);
                ctx.V = (((int)((R0_0050 ^ R0_0051) & (R0_0050 ^ R3_0052))) < 0);

                // beq $02060670 (equal?)
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02060670u, true);
                    goto L_r45;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02060640u, 2, true) + CPUTiming.FetchCycles(0x02060660u, 1, true);

                // mov r0, #0x0000003c (flags update: true)
                var R0_0054 = 0x3Cu;
                ctx.N = ((int)(R0_0054) < 0);
                ctx.Z = (R0_0054 == 0);
                ctx.R0 = R0_0054;

                // bl $0x020ccd44
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CCD44u, true);
                ctx.R14 = 0x02060663u;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x02060662u);
                FUN_020CCD44(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02060662u)) return;
            // Return point of FUN_020CCD44; the method ends here by popping its frame.
            L_r36:
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02060660u, 1, true);

                // ldmia sp!, { r3-r5, pc }

                var _ldmia_904c3917_SP_0000 = ctx.R13;
                // Registers come back in push order from the frame base, and the fourth slot, the
                // saved lr, becomes the new pc.
                ctx.R3 = Memory.Read32(_ldmia_904c3917_SP_0000 + 0);
                ctx.R4 = Memory.Read32(_ldmia_904c3917_SP_0000 + 4);
                ctx.R5 = Memory.Read32(_ldmia_904c3917_SP_0000 + 8);
                var _ldmia_904c3917_val_12 = Memory.Read32(_ldmia_904c3917_SP_0000 + 12);
                // _rc_popped keeps the popped value for L_workExit, which copies its bit 0 into
                // the CPSR Thumb bit.
                _rc_popped = _ldmia_904c3917_val_12;
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_ldmia_904c3917_SP_0000, 4, false);
                ctx.R13 = ctx.R13 + 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(_ldmia_904c3917_val_12, (_ldmia_904c3917_val_12 & 1) != 0);
                // Bit 0 is masked off both values, so a return address with or without the Thumb
                // flag matches the one this call was entered with.
                if ((_ldmia_904c3917_val_12 & ~1u) == _rc_target) goto L_workExit;
                // Any other popped address that names a label in this method continues there, as
                // if the pc had been loaded with it.
                switch (_ldmia_904c3917_val_12 & ~1u)
                {
                    case 0x02060632u: goto L_rf;
                    case 0x02060634u: goto L_r21;
                    case 0x0206063Eu: goto L_r26;
                    case 0x02060656u: goto L_r2e;
                    case 0x02060658u: goto L_r31;
                    case 0x02060664u: goto L_r39;
                    case 0x02060670u: goto L_r45;
                    default:
                        // The unsigned subtraction catches addresses 0x0206060A through
                        // 0x0206067B: for example 0x02060660 gives 0x56, below 0x72, and with no
                        // matching case JumpError is thrown; an address below 0x0206060A wraps to
                        // a large value and falls through.
                        if ((_ldmia_904c3917_val_12 & ~1u) - 0x0206060Au < 0x72u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_02060608", 0x02060662u, _ldmia_904c3917_val_12);
                        // r14 is read before IndirectJump, so TailJump gets its value from before
                        // the jump along with _rc_target.
                        var R14_0004 = (uint)ctx.R14;
                        LibRecomp.ARM9.Recomp.IndirectJump(ctx, _ldmia_904c3917_val_12);
                        LibRecomp.ARM9.Recomp.TailJump(ctx, R14_0004, _rc_target);
                        goto L_workExit;
                }
            // Zero-argument path: FUN_0206050C is called, then FUN_0206049C with r0 = 0xFFFFFFFF,
            // and the method returns at L_r45.
            L_r39:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02060660u, 2, true);

                // bl $0x0206050c
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206050Cu, true);
                ctx.R14 = 0x02060669u;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x02060668u);
                FUN_0206050C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02060668u)) return;
            L_r3c:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02060660u, 4, true);

                // mov r0, #0x00000000
                ctx.R0 = 0x00000000u;

                // mvn r0, r0
                var _mvn_c40a4d02 = ctx.R0;
                // The mvn of zero gives 0xFFFFFFFF, which sets N and clears Z.
                ctx.R0 = ~_mvn_c40a4d02;
                var R3_0062 = ctx.R0;
                ctx.N = ((int)(R3_0062) < 0);
                ctx.Z = (R3_0062 == 0);

                // bl $0x0206049c
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206049Cu, true);
                ctx.R14 = 0x02060671u;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x02060670u);
                FUN_0206049C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02060670u)) return;
            // Shared exit for the zero-argument path and both early returns from L_r26; it repeats
            // the pop and dispatch of L_r36 with its own JumpError report address.
            L_r45:
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02060660u, 1, true);

                // ldmia sp!, { r3-r5, pc }

                var _ldmia_a92205cd_SP_0000 = ctx.R13;
                ctx.R3 = Memory.Read32(_ldmia_a92205cd_SP_0000 + 0);
                ctx.R4 = Memory.Read32(_ldmia_a92205cd_SP_0000 + 4);
                ctx.R5 = Memory.Read32(_ldmia_a92205cd_SP_0000 + 8);
                var _ldmia_a92205cd_val_12 = Memory.Read32(_ldmia_a92205cd_SP_0000 + 12);
                _rc_popped = _ldmia_a92205cd_val_12;
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_ldmia_a92205cd_SP_0000, 4, false);
                ctx.R13 = ctx.R13 + 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(_ldmia_a92205cd_val_12, (_ldmia_a92205cd_val_12 & 1) != 0);
                if ((_ldmia_a92205cd_val_12 & ~1u) == _rc_target) goto L_workExit;
                switch (_ldmia_a92205cd_val_12 & ~1u)
                {
                    case 0x02060632u: goto L_rf;
                    case 0x02060634u: goto L_r21;
                    case 0x0206063Eu: goto L_r26;
                    case 0x02060656u: goto L_r2e;
                    case 0x02060658u: goto L_r31;
                    case 0x02060664u: goto L_r39;
                    case 0x02060670u: goto L_r45;
                    default:
                        if ((_ldmia_a92205cd_val_12 & ~1u) - 0x0206060Au < 0x72u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_02060608", 0x02060670u, _ldmia_a92205cd_val_12);
                        var R14_0004 = (uint)ctx.R14;
                        LibRecomp.ARM9.Recomp.IndirectJump(ctx, _ldmia_a92205cd_val_12);
                        LibRecomp.ARM9.Recomp.TailJump(ctx, R14_0004, _rc_target);
                        goto L_workExit;
                }
            // CPSR bit 5 (0x20, the Thumb bit) is replaced by bit 0 of the popped pc; a popped
            // 0x02060611 sets it, and an even address clears it.
            L_workExit:
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_rc_popped & 1u) << 5), 0xFF);
            }

            // Stack: push {r4,lr}; [sp]=r4, [sp+4]=lr.
            public static void FUN_0206067C(LibRecomp.RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry(0x0206067Cu);
                // _rc_target again holds the caller's return address without bit 0, for the return
                // test after the pop.
                uint _rc_target = ctx.R14 & ~1u;
                // The two resume points are the return from FUN_02029164 and L_r1; resuming skips
                // the two-word push.
                if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02060688u)) goto L_r0;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020606A0u)) goto L_r1;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02060660u, 2, true) + CPUTiming.FetchCycles(0x02060680u, 4, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0206067Cu);
                // Events are serviced once at entry, after the opening fetch cost is charged.
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0206067Cu);
                }
                var SP_0000 = ctx.R13;
                // The 8-byte frame holds r4 at the new sp and lr at sp+4, popped back in that
                // order at the end.
                ctx.R13 = SP_0000 - 8;
                Memory.Write32(ctx.R13 + 0, (uint)ctx.R4);
                Memory.Write32(ctx.R13 + 4, (uint)ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 2, true);

                // mov r4, r0
                ctx.R4 = ctx.R0;

                // ldr r1, [r4, #0x2c]
                ctx.R1 = Loads.Word(ctx.R4 + 44);

                // add r0, r0, #0x00000030 (flags update: false)
                var R0_0010 = ctx.R0;
                // r4 keeps the object address, while r1 holds the word at +0x2C and r0 becomes the
                // address of +0x30: the two arguments to FUN_02029164.
                var R2_0011 = ((uint)0x00000030);
                var R5_0012 = R0_0010 + R2_0011;
                ctx.N = ((int)(R5_0012) < 0);
                ctx.Z = (R5_0012 == 0);
                ctx.C = (R5_0012 < R0_0010);
                ctx.V = (((int)((R0_0010 ^ R5_0012) & (R2_0011 ^ R5_0012))) < 0);
                ctx.R0 = R5_0012;

                // bl $0x02029164
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02029164u, false);
                // lr gets 0x02060688 with bit 0 set, and the unflagged address is the resume label
                // L_r0.
                ctx.R14 = 0x02060689u;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x02060688u);
                FUN_02029164(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                // An unwind the callee leaves in progress either resumes at L_r0 or ends this
                // method here.
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02060688u)) return;
            L_r0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02060680u, 4, true);

                // ldrh r0, [r4, #0x24]
                ctx.R0 = Loads.Halfword(ctx.R4 + 36);

                // lsl r0, r0, #0x1b
                ctx.R0 = ctx.R0 << 27;

                // lsr r0, r0, #0x1f (flags update: true)
                var R1_001A = ctx.R0 >> 31;
                // lsl 27 then lsr 31 isolates bit 4 of the halfword at +0x24: 0x0010 becomes
                // 0x80000000 and then 1, so Z is clear and the adjustment runs; with bit 4 clear
                // the result is 0 and the branch skips it.
                ctx.Z = (R1_001A == 0);
                ctx.R0 = R1_001A;

                // beq $020606A0 (equal?)
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020606A0u, true);
                    goto L_r1;
                }
                // With bit 4 set, +0x38 becomes its old value minus (the word at offset 8 of the
                // object pointed to by +0x14, minus 0x200): for +0x38 = 0x1000 and that word =
                // 0x300, 0x300 - 0x200 = 0x100 and 0xF00 is stored.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02060680u, 8, true);

                // ldr r0, [r4, #0x14]
                ctx.R0 = Loads.Word(ctx.R4 + 20);

                // ldr r2, [r4, #0x38]
                ctx.R2 = Loads.Word(ctx.R4 + 56);

                // ldr r1, [r0, #0x8]
                ctx.R1 = Loads.Word(ctx.R0 + 8);

                // mov r0, #0x00000002
                ctx.R0 = 0x2u;

                // lsl r0, r0, #0x8
                ctx.R0 = ctx.R0 << 8;

                // sub r0, r1, r0
                ctx.R0 = ctx.R1 - ctx.R0;

                // sub r0, r2, r0
                ctx.R0 = ctx.R2 - ctx.R0;

                // str r0, [r4, #0x38]
                Memory.Write32(ctx.R4 + 56, (uint)ctx.R0);
            // Both paths meet here; r4 is advanced by 0x30 and copied to r0, so the method returns
            // the address of the object's +0x30 field, the same value passed to FUN_02029164.
            L_r1:
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020606A0u, 3, true);

                // add r4, r4, #0x00000030
                ctx.R4 = ctx.R4 + 0x30u;

                // add r0, r4, #0x00000000 (flags update: true)
                var _add_9614b8de_op0 = ctx.R4;
                var _add_9614b8de = ((uint)0x00000000);
                var _add_9614b8de_res = _add_9614b8de_op0 + _add_9614b8de;
                ctx.N = ((int)(_add_9614b8de_res) < 0);
                ctx.Z = (_add_9614b8de_res == 0);
                ctx.C = (_add_9614b8de_res < _add_9614b8de_op0);
                ctx.V = (((int)((_add_9614b8de_op0 ^ _add_9614b8de_res) & (_add_9614b8de ^ _add_9614b8de_res))) < 0);
                ctx.R0 = _add_9614b8de_res;

                // ldmia sp!, { r4, pc }

                var _ldmia_d6638a8c_SP_0000 = ctx.R13;
                // r4 gets the caller's value back only after its advanced copy has gone to r0.
                ctx.R4 = Memory.Read32(_ldmia_d6638a8c_SP_0000 + 0);
                var _ldmia_d6638a8c_val_4 = Memory.Read32(_ldmia_d6638a8c_SP_0000 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_ldmia_d6638a8c_SP_0000, 2, false);
                ctx.R13 = ctx.R13 + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(_ldmia_d6638a8c_val_4, (_ldmia_d6638a8c_val_4 & 1) != 0);
                // A popped address equal to the entry return target, ignoring bit 0, is a plain
                // return.
                if ((_ldmia_d6638a8c_val_4 & ~1u) == _rc_target) goto L_workExit;
                switch (_ldmia_d6638a8c_val_4 & ~1u)
                {
                    case 0x020606A0u: goto L_r1;
                    default:
                        // Addresses 0x0206067E through 0x020606A5 lie inside this method, and L_r1
                        // is the only one with a case; any other throws JumpError, for example
                        // 0x02060690 - 0x0206067E = 0x12 < 0x28.
                        if ((_ldmia_d6638a8c_val_4 & ~1u) - 0x0206067Eu < 0x00000028u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_0206067C", 0x020606A4u, _ldmia_d6638a8c_val_4);
                        var R14_0004 = (uint)ctx.R14;
                        LibRecomp.ARM9.Recomp.IndirectJump(ctx, _ldmia_d6638a8c_val_4);
                        LibRecomp.ARM9.Recomp.TailJump(ctx, R14_0004, _rc_target);
                        goto L_workExit;
                }
            // As in FUN_02060608, the Thumb bit follows bit 0 of the popped pc; this method has
            // one pop, so that pop's own variable is read directly.
            L_workExit:
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_ldmia_d6638a8c_val_4 & 1u) << 5), 0xFF);
            }
        }
    }
}
