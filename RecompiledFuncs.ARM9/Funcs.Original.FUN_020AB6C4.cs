/*
 * Runs the Thumb routine at 0x020AB6C4 against the register context, with the object pointer in
 * R0. It hands a series of offsets inside that object to other routines: first, mostly,
 * FUN_020A4174, virtual calls and list walks; at the end, FUN_020A4648, FUN_020A8C00 and
 * FUN_020A414C. Every call is followed by an unwind check, and each return point is also a resume
 * entry, so a suspended run can re-enter in the middle. Cycle counts are charged to the scheduler
 * as each block runs. The epilogue returns the object pointer in R0. If the saved return address
 * differs from the one on entry, it redirects control.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using Memory = NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>FUN_020ab6c4 @ 0x020ab6c4</summary>
        public static void FUN_020AB6C4(RecompContext ctx)
        {
            // Records entry before anything else, so it also happens when the call is a resume
            // rather than a fresh run.
            Recomp.NoteEntry(0x020AB6C4u);
            // The caller's return address with the Thumb bit cleared. The epilogue compares the
            // popped return address against this value to tell a plain return from a redirected
            // one.
            uint base0 = ctx.R14 & ~1u;
            // On a resume, control jumps straight to the block whose address was recorded and
            // skips the prologue. The push, and the setting of R4 and R5, do not run again, so the
            // run continues with whatever the context registers and stack already hold. A fresh
            // call falls through to the push below.
            if (Recomp.HasPendingResume)
            {
                // 0x020AB6D2 is the address after the first bl at 0x020AB6CE, the same value given
                // to PushActiveCall there. Most entries in this chain pair with a call in the same
                // way, and the first one that matches wins.
                if (Recomp.TakePendingResume(0x020AB6D2u)) goto block_1;
                if (Recomp.TakePendingResume(0x020AB6DAu)) goto block_2;
                if (Recomp.TakePendingResume(0x020AB6E2u)) goto block_3;
                if (Recomp.TakePendingResume(0x020AB6EAu)) goto block_4;
                if (Recomp.TakePendingResume(0x020AB6F4u)) goto block_5;
                if (Recomp.TakePendingResume(0x020AB6FEu)) goto block_6;
                if (Recomp.TakePendingResume(0x020AB706u)) goto block_7;
                // 0x020AB708 follows no call. It is the head of the array loop, where HandleEvents
                // may run with this address, so a run can be resumed from inside that loop.
                if (Recomp.TakePendingResume(0x020AB708u)) goto block_8;
                if (Recomp.TakePendingResume(0x020AB718u)) goto block_9;
                if (Recomp.TakePendingResume(0x020AB71Eu)) goto block_10;
                if (Recomp.TakePendingResume(0x020AB72Eu)) goto block_11;
                if (Recomp.TakePendingResume(0x020AB73Au)) goto block_12;
                if (Recomp.TakePendingResume(0x020AB744u)) goto block_13;
                if (Recomp.TakePendingResume(0x020AB74Eu)) goto block_14;
                if (Recomp.TakePendingResume(0x020AB758u)) goto block_15;
                if (Recomp.TakePendingResume(0x020AB762u)) goto block_16;
                if (Recomp.TakePendingResume(0x020AB76Cu)) goto block_17;
                if (Recomp.TakePendingResume(0x020AB776u)) goto block_18;
                if (Recomp.TakePendingResume(0x020AB780u)) goto block_19;
                if (Recomp.TakePendingResume(0x020AB78Au)) goto block_20;
                if (Recomp.TakePendingResume(0x020AB794u)) goto block_21;
                if (Recomp.TakePendingResume(0x020AB79Eu)) goto block_22;
                if (Recomp.TakePendingResume(0x020AB7A6u)) goto block_23;
                // 0x020AB7AA is the head of the list walk over the chain at R5+68, another point
                // where HandleEvents can run mid-loop.
                if (Recomp.TakePendingResume(0x020AB7AAu)) goto block_24;
                if (Recomp.TakePendingResume(0x020AB7B8u)) goto block_25;
                if (Recomp.TakePendingResume(0x020AB7CAu)) goto block_26;
                if (Recomp.TakePendingResume(0x020AB7CCu)) goto block_27;
                if (Recomp.TakePendingResume(0x020AB7E2u)) goto block_28;
                // 0x020AB7E4 is the head of the loop that drains the chain at R5+68. HandleEvents
                // can run there too.
                if (Recomp.TakePendingResume(0x020AB7E4u)) goto block_29;
                if (Recomp.TakePendingResume(0x020AB7F2u)) goto block_30;
                if (Recomp.TakePendingResume(0x020AB7FEu)) goto block_31;
                if (Recomp.TakePendingResume(0x020AB806u)) goto block_32;
                if (Recomp.TakePendingResume(0x020AB80Cu)) goto block_33;
                if (Recomp.TakePendingResume(0x020AB814u)) goto block_34;
                if (Recomp.TakePendingResume(0x020AB81Au)) goto block_35;
                if (Recomp.TakePendingResume(0x020AB822u)) goto block_36;
                if (Recomp.TakePendingResume(0x020AB828u)) goto block_37;
                if (Recomp.TakePendingResume(0x020AB830u)) goto block_38;
                if (Recomp.TakePendingResume(0x020AB844u)) goto block_39;
                if (Recomp.TakePendingResume(0x020AB84Cu)) goto block_40;
                if (Recomp.TakePendingResume(0x020AB854u)) goto block_41;
                if (Recomp.TakePendingResume(0x020AB85Cu)) goto block_42;
                if (Recomp.TakePendingResume(0x020AB864u)) goto block_43;
                if (Recomp.TakePendingResume(0x020AB86Cu)) goto block_44;
                if (Recomp.TakePendingResume(0x020AB874u)) goto block_45;
                if (Recomp.TakePendingResume(0x020AB87Cu)) goto block_46;
                if (Recomp.TakePendingResume(0x020AB884u)) goto block_47;
                if (Recomp.TakePendingResume(0x020AB88Cu)) goto block_48;
                if (Recomp.TakePendingResume(0x020AB894u)) goto block_49;
                if (Recomp.TakePendingResume(0x020AB89Cu)) goto block_50;
                if (Recomp.TakePendingResume(0x020AB8A4u)) goto block_51;
                if (Recomp.TakePendingResume(0x020AB8ACu)) goto block_52;
                if (Recomp.TakePendingResume(0x020AB8B4u)) goto block_53;
                if (Recomp.TakePendingResume(0x020AB8BCu)) goto block_54;
                if (Recomp.TakePendingResume(0x020AB8C2u)) goto block_55;
            }

            // 020ab6c4: push {r4, r5, r6, lr}
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AB6C0u, 7, true);
            // Block entries, and the three loop heads, report themselves and give the scheduler a
            // chance to run due events. The long loops in this routine therefore cannot starve
            // event handling.
            Recomp.NoteBlock(ctx, 0x020AB6C4u);
            // Events run only once the cycle count reaches the next event's time, and the current
            // address is passed so a suspension can later resume here.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020AB6C4u);
            // Builds the 16-byte frame: R4 goes at the lowest address and LR at the highest, the
            // same layout the pop at the end reads back.
            uint t3 = ctx.R13;
            uint t4 = t3 - 16;
            Memory.Write32(t4 + 0, ctx.R4);
            Memory.Write32(t4 + 4, ctx.R5);
            Memory.Write32(t4 + 8, ctx.R6);
            Memory.Write32(t4 + 12, ctx.R14);
            // A four-word store is charged less than four separate word writes, so the saving is
            // taken back off the count after the stores.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(t4, 4, true);
            // SP is moved only after all four writes, which go through t4 rather than through R13.
            ctx.R13 = t3 - 16;

            // 020ab6c6: ldr r4, [pc, #512] (->0x020ab8c8)
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020AB8C8u);
            // The word loaded from the literal pool at 0x020AB8C8 is used directly as a constant.
            // The pool read is still charged. R4 keeps this value and is passed as R1 to each
            // FUN_020A4174 call up to the list walk.
            ctx.R4 = 0x021A75F8u;
            // 020ab6c8: mov r5, r0
            ctx.R5 = ctx.R0;
            // 020ab6ca: add r0, #60
            ctx.R0 = ctx.R0 + 60;
            // 020ab6cc: add r1, r4, #0
            { uint a = ctx.R4; uint b = 0u; uint r = a + b; ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < a; ctx.V = (int)((a ^ r) & (b ^ r)) < 0; ctx.R1 = r; }
            // 020ab6ce: bl 0x020a4174
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4174u, true);
            // LR gets the address after the bl with bit 0 set, so a return through it stays in
            // Thumb state.
            ctx.R14 = 0x020AB6D3u;
            // The return point goes onto the active-call stack while the callee runs, so an unwind
            // can tell where this frame is suspended.
            Recomp.PushActiveCall(0x020AB6D2u);
            Funcs.FUN_020A4174(ctx);
            Recomp.PopActiveCall();
            // If an unwind is in progress and this frame is not where it should stop, the function
            // returns at once and lets the unwind reach the callers. If TryResumeAt accepts this
            // address, execution falls into the next block.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AB6D2u)) return;
            block_1:
            // 020ab6d2: ldr r0, [r5, #48]
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AB6C0u, 4, true);
            // Virtual call: R0 is the object stored at R5+48, its first word points to a table,
            // and the code calls the entry at byte 16 of that table. LookupFunc maps the loaded
            // address to a callable routine.
            ctx.R0 = Loads.Word(ctx.R5 + 48);
            // 020ab6d4: ldr r1, [r0, #0]
            ctx.R1 = Loads.Word(ctx.R0 + 0);
            // 020ab6d6: ldr r1, [r1, #16]
            ctx.R1 = Loads.Word(ctx.R1 + 16);
            // 020ab6d8: blx r1
            { uint target = ctx.R1; ctx.R14 = 0x020AB6DBu; Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0); ctx.R14 = 0x020AB6DBu; Recomp.LookupFunc(target)(ctx); }
            // Indirect calls do not push an active-call entry, but the unwind check still uses
            // their return address, which also appears in the resume chain above.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AB6DAu)) return;
            block_2:
            // 020ab6da: ldr r0, [r5, #56]
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AB6C0u, 3, true) + CPUTiming.FetchCycles(0x020AB6E0u, 1, true);
            // The same slot-16 virtual call, made on the object stored at R5+56.
            ctx.R0 = Loads.Word(ctx.R5 + 56);
            // 020ab6dc: ldr r1, [r0, #0]
            ctx.R1 = Loads.Word(ctx.R0 + 0);
            // 020ab6de: ldr r1, [r1, #16]
            ctx.R1 = Loads.Word(ctx.R1 + 16);
            // 020ab6e0: blx r1
            { uint target = ctx.R1; ctx.R14 = 0x020AB6E3u; Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0); ctx.R14 = 0x020AB6E3u; Recomp.LookupFunc(target)(ctx); }
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AB6E2u)) return;
            block_3:
            // 020ab6e2: ldr r0, [r5, #8]
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AB6E0u, 4, true);
            // The same slot-16 virtual call on the object at R5+8, which finishes the three
            // virtual calls before the next FUN_020A4174 calls.
            ctx.R0 = Loads.Word(ctx.R5 + 8);
            // 020ab6e4: ldr r1, [r0, #0]
            ctx.R1 = Loads.Word(ctx.R0 + 0);
            // 020ab6e6: ldr r1, [r1, #16]
            ctx.R1 = Loads.Word(ctx.R1 + 16);
            // 020ab6e8: blx r1
            { uint target = ctx.R1; ctx.R14 = 0x020AB6EBu; Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0); ctx.R14 = 0x020AB6EBu; Recomp.LookupFunc(target)(ctx); }
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AB6EAu)) return;
            block_4:
            // 020ab6ea: add r0, r5, #0
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AB6E0u, 5, true);
            // R0 is the address R5+44 itself, not a word loaded from it. FUN_020A4174 gets a field
            // address in R0 and the R4 constant in R1.
            ctx.R0 = ctx.R5;
            // 020ab6ec: add r0, #44
            ctx.R0 = ctx.R0 + 44;
            // 020ab6ee: add r1, r4, #0
            { uint a = ctx.R4; uint b = 0u; uint r = a + b; ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < a; ctx.V = (int)((a ^ r) & (b ^ r)) < 0; ctx.R1 = r; }
            // 020ab6f0: bl 0x020a4174
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4174u, true);
            ctx.R14 = 0x020AB6F5u;
            Recomp.PushActiveCall(0x020AB6F4u);
            Funcs.FUN_020A4174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AB6F4u)) return;
            block_5:
            // 020ab6f4: add r0, r5, #0
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AB6E0u, 5, true);
            // FUN_020A4174 on the field at R5+52, with the same R1 constant.
            ctx.R0 = ctx.R5;
            // 020ab6f6: add r0, #52
            ctx.R0 = ctx.R0 + 52;
            // 020ab6f8: add r1, r4, #0
            { uint a = ctx.R4; uint b = 0u; uint r = a + b; ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < a; ctx.V = (int)((a ^ r) & (b ^ r)) < 0; ctx.R1 = r; }
            // 020ab6fa: bl 0x020a4174
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4174u, true);
            ctx.R14 = 0x020AB6FFu;
            Recomp.PushActiveCall(0x020AB6FEu);
            Funcs.FUN_020A4174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AB6FEu)) return;
            block_6:
            // 020ab6fe: add r0, r5, #4
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AB6E0u, 1, true) + CPUTiming.FetchCycles(0x020AB700u, 3, true);
            // FUN_020A4174 on the field at R5+4, the last of this group before the array loop.
            ctx.R0 = ctx.R5 + 4;
            // 020ab700: add r1, r4, #0
            { uint a = ctx.R4; uint b = 0u; uint r = a + b; ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < a; ctx.V = (int)((a ^ r) & (b ^ r)) < 0; ctx.R1 = r; }
            // 020ab702: bl 0x020a4174
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4174u, true);
            ctx.R14 = 0x020AB707u;
            Recomp.PushActiveCall(0x020AB706u);
            Funcs.FUN_020A4174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AB706u)) return;
            block_7:
            // 020ab706: b 0x020ab71e
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AB700u, 1, true);
            // Jumps to the loop test at 0x020AB71E first, so the body at 0x020AB708 runs only
            // while the count read there is nonzero.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020AB71Eu, true);
            goto block_10;
            block_8:
            // 020ab708: ldr r0, [r2, #4]
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AB700u, 8, true);
            // The loop head reports itself and may handle events, so a long array does not hold
            // the scheduler off.
            Recomp.NoteBlock(ctx, 0x020AB708u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020AB708u);
            // R2 comes from the test at 0x020AB71E: it is the container at R5+12, with a count at
            // +4 and the base of 8-byte entries at +0. A resume into this block uses whatever the
            // context holds in R2.
            ctx.R0 = Loads.Word(ctx.R2 + 4);
            // 020ab70a: ldr r1, [r2, #0]
            ctx.R1 = Loads.Word(ctx.R2 + 0);
            // 020ab70c: sub r0, #1
            ctx.R0 = ctx.R0 - 1;
            // 020ab70e: lsl r0, r0, #3
            ctx.R0 = ctx.R0 << 3;
            // 020ab710: add r0, r1, r0
            ctx.R0 = ctx.R1 + ctx.R0;
            // 020ab712: add r1, r4, #0
            { uint a = ctx.R4; uint b = 0u; uint r = a + b; ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < a; ctx.V = (int)((a ^ r) & (b ^ r)) < 0; ctx.R1 = r; }
            // 020ab714: bl 0x020a4174
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4174u, true);
            // R0 is the address of the last entry: base + (count - 1) * 8. For example, count 3
            // and base B give B + 16. FUN_020A4174 gets that entry and the R4 constant.
            ctx.R14 = 0x020AB719u;
            Recomp.PushActiveCall(0x020AB718u);
            Funcs.FUN_020A4174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AB718u)) return;
            block_9:
            // 020ab718: ldr r0, [r5, #12]
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AB700u, 3, true);
            // FUN_020AB8D8 gets the container pointer reloaded from R5+12. That pointer is not
            // kept from the loop head, because the call before may have changed it.
            ctx.R0 = Loads.Word(ctx.R5 + 12);
            // 020ab71a: bl 0x020ab8d8
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020AB8D8u, true);
            ctx.R14 = 0x020AB71Fu;
            Recomp.PushActiveCall(0x020AB71Eu);
            Funcs.FUN_020AB8D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AB71Eu)) return;
            block_10:
            // 020ab71e: ldr r2, [r5, #12]
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AB700u, 1, true) + CPUTiming.FetchCycles(0x020AB720u, 3, true);
            // The loop test reloads both the container from R5+12 and its count at +4 on each
            // pass. The loop leaves only once the count reads zero, which depends on the calls in
            // the body changing it.
            ctx.R2 = Loads.Word(ctx.R5 + 12);
            // 020ab720: ldr r0, [r2, #4]
            ctx.R0 = Loads.Word(ctx.R2 + 4);
            // 020ab722: cmp r0, #0
            { uint a = ctx.R0; uint b = 0u; uint r = a - b; ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = a >= b; ctx.V = (int)((a ^ b) & (a ^ r)) < 0; }
            // 020ab724: bne 0x020ab708
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020AB708u, true); goto block_8; }
            // 020ab726: ldr r0, [r5, #76]
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AB720u, 4, true);
            // After the array is drained, the slot-16 virtual call runs on the object stored at
            // R5+76.
            ctx.R0 = Loads.Word(ctx.R5 + 76);
            // 020ab728: ldr r1, [r0, #0]
            ctx.R1 = Loads.Word(ctx.R0 + 0);
            // 020ab72a: ldr r1, [r1, #16]
            ctx.R1 = Loads.Word(ctx.R1 + 16);
            // 020ab72c: blx r1
            { uint target = ctx.R1; ctx.R14 = 0x020AB72Fu; Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0); ctx.R14 = 0x020AB72Fu; Recomp.LookupFunc(target)(ctx); }
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AB72Eu)) return;
            block_11:
            // 020ab72e: ldr r4, [pc, #408] (->0x020ab8c8)
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AB720u, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020AB8C8u);
            // R4 is loaded again with the same literal-pool constant before the next run of
            // FUN_020A4174 calls.
            ctx.R4 = 0x021A75F8u;
            // 020ab730: add r0, r5, #0
            ctx.R0 = ctx.R5;
            // 020ab732: add r0, #72
            ctx.R0 = ctx.R0 + 72;
            // 020ab734: add r1, r4, #0
            { uint a = ctx.R4; uint b = 0u; uint r = a + b; ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < a; ctx.V = (int)((a ^ r) & (b ^ r)) < 0; ctx.R1 = r; }
            // 020ab736: bl 0x020a4174
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4174u, true);
            // FUN_020A4174 on the field at R5+72. The fields from 72 up to 152 follow, 8 bytes
            // apart, though 120 comes before 112.
            ctx.R14 = 0x020AB73Bu;
            Recomp.PushActiveCall(0x020AB73Au);
            Funcs.FUN_020A4174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AB73Au)) return;
            block_12:
            // 020ab73a: add r0, r5, #0
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AB720u, 3, true) + CPUTiming.FetchCycles(0x020AB740u, 2, true);
            ctx.R0 = ctx.R5;
            // 020ab73c: add r0, #80
            ctx.R0 = ctx.R0 + 80;
            // 020ab73e: add r1, r4, #0
            { uint a = ctx.R4; uint b = 0u; uint r = a + b; ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < a; ctx.V = (int)((a ^ r) & (b ^ r)) < 0; ctx.R1 = r; }
            // 020ab740: bl 0x020a4174
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4174u, true);
            // FUN_020A4174 on R5+80, with R1 still holding the reloaded constant.
            ctx.R14 = 0x020AB745u;
            Recomp.PushActiveCall(0x020AB744u);
            Funcs.FUN_020A4174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AB744u)) return;
            block_13:
            // 020ab744: add r0, r5, #0
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AB740u, 5, true);
            ctx.R0 = ctx.R5;
            // 020ab746: add r0, #88
            ctx.R0 = ctx.R0 + 88;
            // 020ab748: add r1, r4, #0
            { uint a = ctx.R4; uint b = 0u; uint r = a + b; ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < a; ctx.V = (int)((a ^ r) & (b ^ r)) < 0; ctx.R1 = r; }
            // 020ab74a: bl 0x020a4174
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4174u, true);
            // FUN_020A4174 on R5+88.
            ctx.R14 = 0x020AB74Fu;
            Recomp.PushActiveCall(0x020AB74Eu);
            Funcs.FUN_020A4174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AB74Eu)) return;
            block_14:
            // 020ab74e: add r0, r5, #0
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AB740u, 5, true);
            ctx.R0 = ctx.R5;
            // 020ab750: add r0, #96
            ctx.R0 = ctx.R0 + 96;
            // 020ab752: add r1, r4, #0
            { uint a = ctx.R4; uint b = 0u; uint r = a + b; ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < a; ctx.V = (int)((a ^ r) & (b ^ r)) < 0; ctx.R1 = r; }
            // 020ab754: bl 0x020a4174
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4174u, true);
            // FUN_020A4174 on R5+96.
            ctx.R14 = 0x020AB759u;
            Recomp.PushActiveCall(0x020AB758u);
            Funcs.FUN_020A4174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AB758u)) return;
            block_15:
            // 020ab758: add r0, r5, #0
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AB740u, 4, true) + CPUTiming.FetchCycles(0x020AB760u, 1, true);
            ctx.R0 = ctx.R5;
            // 020ab75a: add r0, #104
            ctx.R0 = ctx.R0 + 104;
            // 020ab75c: add r1, r4, #0
            { uint a = ctx.R4; uint b = 0u; uint r = a + b; ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < a; ctx.V = (int)((a ^ r) & (b ^ r)) < 0; ctx.R1 = r; }
            // 020ab75e: bl 0x020a4174
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4174u, true);
            // FUN_020A4174 on R5+104.
            ctx.R14 = 0x020AB763u;
            Recomp.PushActiveCall(0x020AB762u);
            Funcs.FUN_020A4174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AB762u)) return;
            block_16:
            // 020ab762: add r0, r5, #0
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AB760u, 5, true);
            ctx.R0 = ctx.R5;
            // 020ab764: add r0, #120
            ctx.R0 = ctx.R0 + 120;
            // 020ab766: add r1, r4, #0
            { uint a = ctx.R4; uint b = 0u; uint r = a + b; ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < a; ctx.V = (int)((a ^ r) & (b ^ r)) < 0; ctx.R1 = r; }
            // 020ab768: bl 0x020a4174
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4174u, true);
            // Here the field at R5+120 is handled before the one at R5+112 in the next block,
            // which breaks the rising order.
            ctx.R14 = 0x020AB76Du;
            Recomp.PushActiveCall(0x020AB76Cu);
            Funcs.FUN_020A4174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AB76Cu)) return;
            block_17:
            // 020ab76c: add r0, r5, #0
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AB760u, 5, true);
            ctx.R0 = ctx.R5;
            // 020ab76e: add r0, #112
            ctx.R0 = ctx.R0 + 112;
            // 020ab770: add r1, r4, #0
            { uint a = ctx.R4; uint b = 0u; uint r = a + b; ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < a; ctx.V = (int)((a ^ r) & (b ^ r)) < 0; ctx.R1 = r; }
            // 020ab772: bl 0x020a4174
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4174u, true);
            // FUN_020A4174 on R5+112.
            ctx.R14 = 0x020AB777u;
            Recomp.PushActiveCall(0x020AB776u);
            Funcs.FUN_020A4174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AB776u)) return;
            block_18:
            // 020ab776: add r0, r5, #0
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AB760u, 5, true);
            ctx.R0 = ctx.R5;
            // 020ab778: add r0, #128
            ctx.R0 = ctx.R0 + 128;
            // 020ab77a: add r1, r4, #0
            { uint a = ctx.R4; uint b = 0u; uint r = a + b; ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < a; ctx.V = (int)((a ^ r) & (b ^ r)) < 0; ctx.R1 = r; }
            // 020ab77c: bl 0x020a4174
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4174u, true);
            // FUN_020A4174 on R5+128. Each of these field calls passes the address, not the
            // field's contents.
            ctx.R14 = 0x020AB781u;
            Recomp.PushActiveCall(0x020AB780u);
            Funcs.FUN_020A4174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AB780u)) return;
            block_19:
            // 020ab780: add r0, r5, #0
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AB780u, 5, true);
            ctx.R0 = ctx.R5;
            // 020ab782: add r0, #136
            ctx.R0 = ctx.R0 + 136;
            // 020ab784: add r1, r4, #0
            { uint a = ctx.R4; uint b = 0u; uint r = a + b; ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < a; ctx.V = (int)((a ^ r) & (b ^ r)) < 0; ctx.R1 = r; }
            // 020ab786: bl 0x020a4174
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4174u, true);
            // FUN_020A4174 on R5+136.
            ctx.R14 = 0x020AB78Bu;
            Recomp.PushActiveCall(0x020AB78Au);
            Funcs.FUN_020A4174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AB78Au)) return;
            block_20:
            // 020ab78a: add r0, r5, #0
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AB780u, 5, true);
            ctx.R0 = ctx.R5;
            // 020ab78c: add r0, #144
            ctx.R0 = ctx.R0 + 144;
            // 020ab78e: add r1, r4, #0
            { uint a = ctx.R4; uint b = 0u; uint r = a + b; ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < a; ctx.V = (int)((a ^ r) & (b ^ r)) < 0; ctx.R1 = r; }
            // 020ab790: bl 0x020a4174
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4174u, true);
            // FUN_020A4174 on R5+144.
            ctx.R14 = 0x020AB795u;
            Recomp.PushActiveCall(0x020AB794u);
            Funcs.FUN_020A4174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AB794u)) return;
            block_21:
            // 020ab794: add r0, r5, #0
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AB780u, 5, true);
            ctx.R0 = ctx.R5;
            // 020ab796: add r0, #152
            ctx.R0 = ctx.R0 + 152;
            // 020ab798: add r1, r4, #0
            { uint a = ctx.R4; uint b = 0u; uint r = a + b; ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < a; ctx.V = (int)((a ^ r) & (b ^ r)) < 0; ctx.R1 = r; }
            // 020ab79a: bl 0x020a4174
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4174u, true);
            // FUN_020A4174 on R5+152, the last and highest field offset handled this way.
            ctx.R14 = 0x020AB79Fu;
            Recomp.PushActiveCall(0x020AB79Eu);
            Funcs.FUN_020A4174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AB79Eu)) return;
            block_22:
            // 020ab79e: add r0, r5, #0
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AB780u, 1, true) + CPUTiming.FetchCycles(0x020AB7A0u, 3, true);
            ctx.R0 = ctx.R5;
            // 020ab7a0: add r0, #24
            { uint a = ctx.R0; uint b = 24u; uint r = a + b; ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < a; ctx.V = (int)((a ^ r) & (b ^ r)) < 0; ctx.R0 = r; }
            // 020ab7a2: bl 0x020abb9c
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020ABB9Cu, true);
            // The field at R5+24 is handed to FUN_020ABB9C rather than FUN_020A4174. Near the end
            // the same address goes to FUN_020ABBC0.
            ctx.R14 = 0x020AB7A7u;
            Recomp.PushActiveCall(0x020AB7A6u);
            Funcs.FUN_020ABB9C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AB7A6u)) return;
            block_23:
            // 020ab7a6: ldr r4, [r5, #68]
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AB7A0u, 2, true);
            // R4 now walks a chain whose head is stored at R5+68. The R4 constant is no longer
            // needed after this point.
            ctx.R4 = Loads.Word(ctx.R5 + 68);
            // 020ab7a8: b 0x020ab7cc
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020AB7CCu, true);
            // The walk is tested at 0x020AB7CC first, so an empty chain (head zero) skips the body
            // entirely.
            goto block_27;
            block_24:
            // 020ab7aa: ldr r0, [r4, #4]
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AB7A0u, 7, true);
            // Loop head of the chain walk. It may handle events before each node.
            Recomp.NoteBlock(ctx, 0x020AB7AAu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020AB7AAu);
            // The word at node+4 is raised by one before the node's slot-16 virtual call and
            // lowered again after it, so it stays raised for the whole call.
            ctx.R0 = Loads.Word(ctx.R4 + 4);
            // 020ab7ac: add r0, #1
            ctx.R0 = ctx.R0 + 1;
            // 020ab7ae: str r0, [r4, #4]
            Memory.Write32(ctx.R4 + 4, ctx.R0);
            // 020ab7b0: add r0, r4, #0
            { uint a = ctx.R4; uint b = 0u; uint r = a + b; ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < a; ctx.V = (int)((a ^ r) & (b ^ r)) < 0; ctx.R0 = r; }
            // 020ab7b2: ldr r1, [r0, #0]
            ctx.R1 = Loads.Word(ctx.R0 + 0);
            // 020ab7b4: ldr r1, [r1, #16]
            ctx.R1 = Loads.Word(ctx.R1 + 16);
            // 020ab7b6: blx r1
            { uint target = ctx.R1; ctx.R14 = 0x020AB7B9u; Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0); ctx.R14 = 0x020AB7B9u; Recomp.LookupFunc(target)(ctx); }
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AB7B8u)) return;
            block_25:
            // 020ab7b8: ldr r0, [r4, #4]
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AB7A0u, 4, true) + CPUTiming.FetchCycles(0x020AB7C0u, 1, true);
            // Both the counter and the next link at node+12 are read after the virtual call
            // returns, because that call may have changed them. The link is saved in R6 before the
            // node can be released.
            ctx.R0 = Loads.Word(ctx.R4 + 4);
            // 020ab7ba: ldr r6, [r4, #12]
            ctx.R6 = Loads.Word(ctx.R4 + 12);
            // 020ab7bc: sub r0, #1
            ctx.R0 = ctx.R0 - 1;
            // Only Z is set from the decrement, because the bne below is its only consumer.
            ctx.Z = (ctx.R0 == 0);
            // 020ab7be: str r0, [r4, #4]
            Memory.Write32(ctx.R4 + 4, ctx.R0);
            // 020ab7c0: bne 0x020ab7ca
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020AB7CAu, true); }
            else
            {
                // 020ab7c2: add r0, r4, #0
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020AB7C0u, 4, true);
                { uint a = ctx.R4; uint b = 0u; uint r = a + b; ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < a; ctx.V = (int)((a ^ r) & (b ^ r)) < 0; ctx.R0 = r; }
                // 020ab7c4: ldr r1, [r0, #0]
                ctx.R1 = Loads.Word(ctx.R0 + 0);
                // 020ab7c6: ldr r1, [r1, #8]
                ctx.R1 = Loads.Word(ctx.R1 + 8);
                // 020ab7c8: blx r1
                { uint target = ctx.R1; ctx.R14 = 0x020AB7CBu; Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0); ctx.R14 = 0x020AB7CBu; Recomp.LookupFunc(target)(ctx); }
                // This return point, 0x020AB7CA, is also the join where both branches of the
                // counter check meet.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AB7CAu)) return;
            }
            block_26:
            // 020ab7ca: mov r4, r6
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AB7C0u, 1, true);
            // The walk advances through the link saved in R6 before any slot-8 call, so it never
            // reads node+12 after that call.
            ctx.R4 = ctx.R6;
            block_27:
            // 020ab7cc: cmp r4, #0
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AB7C0u, 2, true);
            // A zero link ends the walk.
            ctx.Z = ctx.R4 == 0;
            // 020ab7ce: bne 0x020ab7aa
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020AB7AAu, true); goto block_24; }
            // 020ab7d0: ldr r0, [r5, #68]
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AB7C0u, 3, true);
            // The chain head at R5+68 is read again after the walk. A nonzero value leads to the
            // call below before the drain loop.
            ctx.R0 = Loads.Word(ctx.R5 + 68);
            // 020ab7d2: cmp r0, #0
            { uint a = ctx.R0; uint b = 0u; uint r = a - b; ctx.Z = r == 0; ctx.C = a >= b; ctx.V = (int)((a ^ b) & (a ^ r)) < 0; }
            // 020ab7d4: beq 0x020ab7f2
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020AB7F2u, true); goto block_30; }
            // 020ab7d6: ldr r0, [pc, #244] (->0x020ab8cc)
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AB7C0u, 5, true) + CPUTiming.FetchCycles(0x020AB7E0u, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020AB8CCu);
            // R0, R1 and R2 get literal-pool words, and R3 gets 201, as the four arguments to
            // FUN_0200DFC8. Nothing after the call reads its result.
            ctx.R0 = 0x0210A025u;
            // 020ab7d8: ldr r1, [pc, #244] (->0x020ab8d0)
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020AB8D0u);
            ctx.R1 = 0x0210A035u;
            // 020ab7da: ldr r2, [pc, #248] (->0x020ab8d4)
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020AB8D4u);
            ctx.R2 = 0x02109EFAu;
            // 020ab7dc: mov r3, #201
            { uint rv = 201u; ctx.N = (int)rv < 0; ctx.Z = rv == 0; ctx.R3 = rv; }
            // 020ab7de: bl 0x0200dfc8
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200DFC8u, true);
            // The call runs only when R5+68 was nonzero after the walk, and it is then followed by
            // the drain loop at 0x020AB7F2.
            ctx.R14 = 0x020AB7E3u;
            Recomp.PushActiveCall(0x020AB7E2u);
            Funcs.FUN_0200DFC8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AB7E2u)) return;
            block_28:
            // 020ab7e2: b 0x020ab7f2
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AB7E0u, 1, true);
            // Joins the path where the head was zero at the drain loop's test.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020AB7F2u, true);
            goto block_30;
            block_29:
            // 020ab7e4: ldr r0, [r1, #4]
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AB7E0u, 7, true);
            // Drain-loop head: R1 holds the head node from the test at 0x020AB7F2, and events may
            // be handled first.
            Recomp.NoteBlock(ctx, 0x020AB7E4u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020AB7E4u);
            // The node's counter at +4 is raised by one, then the head is reloaded from R5+68 for
            // the slot-8 virtual call.
            ctx.R0 = Loads.Word(ctx.R1 + 4);
            // 020ab7e6: add r0, #1
            { uint a = ctx.R0; uint b = 1u; uint r = a + b; ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < a; ctx.V = (int)((a ^ r) & (b ^ r)) < 0; ctx.R0 = r; }
            // 020ab7e8: str r0, [r1, #4]
            Memory.Write32(ctx.R1 + 4, ctx.R0);
            // 020ab7ea: ldr r0, [r5, #68]
            ctx.R0 = Loads.Word(ctx.R5 + 68);
            // 020ab7ec: ldr r1, [r0, #0]
            ctx.R1 = Loads.Word(ctx.R0 + 0);
            // 020ab7ee: ldr r1, [r1, #8]
            ctx.R1 = Loads.Word(ctx.R1 + 8);
            // 020ab7f0: blx r1
            { uint target = ctx.R1; ctx.R14 = 0x020AB7F3u; Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0); ctx.R14 = 0x020AB7F3u; Recomp.LookupFunc(target)(ctx); }
            // After the slot-8 call, the test at 0x020AB7F2 rereads R5+68. The loop goes on while
            // that word is nonzero, so it ends only once the calls have cleared the head.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AB7F2u)) return;
            block_30:
            // 020ab7f2: ldr r1, [r5, #68]
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AB7E0u, 3, true);
            // Test of the drain loop. R1 carries the head into the body when it is nonzero.
            ctx.R1 = Loads.Word(ctx.R5 + 68);
            // 020ab7f4: cmp r1, #0
            { uint a = ctx.R1; uint b = 0u; uint r = a - b; ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = a >= b; ctx.V = (int)((a ^ b) & (a ^ r)) < 0; }
            // 020ab7f6: bne 0x020ab7e4
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020AB7E4u, true); goto block_29; }
            // 020ab7f8: ldr r0, [r5, #16]
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AB7E0u, 3, true);
            // The object stored at R5+16 goes to FUN_020A4648, and then to FUN_020A8C00 with 12 in
            // R1. The same pair follows for R5+12 and R5+0.
            ctx.R0 = Loads.Word(ctx.R5 + 16);
            // 020ab7fa: bl 0x020a4648
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4648u, true);
            ctx.R14 = 0x020AB7FFu;
            Recomp.PushActiveCall(0x020AB7FEu);
            Funcs.FUN_020A4648(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AB7FEu)) return;
            block_31:
            // 020ab7fe: ldr r0, [r5, #16]
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AB7E0u, 1, true) + CPUTiming.FetchCycles(0x020AB800u, 3, true);
            // The pointer is reloaded from R5+16 rather than kept in R0, because R0 is the first
            // call's result register.
            ctx.R0 = Loads.Word(ctx.R5 + 16);
            // 020ab800: mov r1, #12
            { uint rv = 12u; ctx.N = (int)rv < 0; ctx.Z = rv == 0; ctx.R1 = rv; }
            // 020ab802: bl 0x020a8c00
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A8C00u, true);
            ctx.R14 = 0x020AB807u;
            Recomp.PushActiveCall(0x020AB806u);
            Funcs.FUN_020A8C00(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AB806u)) return;
            block_32:
            // 020ab806: ldr r0, [r5, #12]
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AB800u, 3, true);
            // The same FUN_020A4648 then FUN_020A8C00(…, 12) pair, for the object at R5+12.
            ctx.R0 = Loads.Word(ctx.R5 + 12);
            // 020ab808: bl 0x020a4648
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4648u, true);
            ctx.R14 = 0x020AB80Du;
            Recomp.PushActiveCall(0x020AB80Cu);
            Funcs.FUN_020A4648(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AB80Cu)) return;
            block_33:
            // 020ab80c: ldr r0, [r5, #12]
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AB800u, 4, true);
            // Second half of the pair for R5+12, with the size-like argument 12 in R1.
            ctx.R0 = Loads.Word(ctx.R5 + 12);
            // 020ab80e: mov r1, #12
            { uint rv = 12u; ctx.N = (int)rv < 0; ctx.Z = rv == 0; ctx.R1 = rv; }
            // 020ab810: bl 0x020a8c00
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A8C00u, true);
            ctx.R14 = 0x020AB815u;
            Recomp.PushActiveCall(0x020AB814u);
            Funcs.FUN_020A8C00(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AB814u)) return;
            block_34:
            // 020ab814: ldr r0, [r5, #0]
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AB800u, 3, true);
            // The same pair again, for the object at R5+0.
            ctx.R0 = Loads.Word(ctx.R5 + 0);
            // 020ab816: bl 0x020a4648
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4648u, true);
            ctx.R14 = 0x020AB81Bu;
            Recomp.PushActiveCall(0x020AB81Au);
            Funcs.FUN_020A4648(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AB81Au)) return;
            block_35:
            // 020ab81a: ldr r0, [r5, #0]
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AB800u, 3, true) + CPUTiming.FetchCycles(0x020AB820u, 1, true);
            // FUN_020A8C00 on the object at R5+0, with 12 in R1.
            ctx.R0 = Loads.Word(ctx.R5 + 0);
            // 020ab81c: mov r1, #12
            { uint rv = 12u; ctx.N = (int)rv < 0; ctx.Z = rv == 0; ctx.R1 = rv; }
            // 020ab81e: bl 0x020a8c00
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A8C00u, true);
            ctx.R14 = 0x020AB823u;
            Recomp.PushActiveCall(0x020AB822u);
            Funcs.FUN_020A8C00(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AB822u)) return;
            block_36:
            // 020ab822: ldr r0, [r5, #20]
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AB820u, 3, true);
            // The object at R5+20 goes to FUN_020ABF20 instead of FUN_020A4648, and then to
            // FUN_020A8C00 with 16 rather than 12.
            ctx.R0 = Loads.Word(ctx.R5 + 20);
            // 020ab824: bl 0x020abf20
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020ABF20u, true);
            ctx.R14 = 0x020AB829u;
            Recomp.PushActiveCall(0x020AB828u);
            Funcs.FUN_020ABF20(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AB828u)) return;
            block_37:
            // 020ab828: ldr r0, [r5, #20]
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AB820u, 4, true);
            // The pointer is reloaded from R5+20 for FUN_020A8C00, with 16 in R1.
            ctx.R0 = Loads.Word(ctx.R5 + 20);
            // 020ab82a: mov r1, #16
            { uint rv = 16u; ctx.N = (int)rv < 0; ctx.Z = rv == 0; ctx.R1 = rv; }
            // 020ab82c: bl 0x020a8c00
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A8C00u, true);
            ctx.R14 = 0x020AB831u;
            Recomp.PushActiveCall(0x020AB830u);
            Funcs.FUN_020A8C00(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AB830u)) return;
            block_38:
            // 020ab830: add r0, r5, #0
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AB820u, 5, true);
            // R5+176 holds a pointer. When it is zero, the FUN_020A8C00 call is skipped. Otherwise
            // that pointer and the word at R5+180 become R0 and R1.
            ctx.R0 = ctx.R5;
            // 020ab832: add r0, #176
            ctx.R0 = ctx.R0 + 176;
            // 020ab834: ldr r0, [r0, #0]
            ctx.R0 = Loads.Word(ctx.R0 + 0);
            // 020ab836: cmp r0, #0
            ctx.Z = ctx.R0 == 0;
            // 020ab838: beq 0x020ab844
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020AB844u, true); }
            else
            {
                // 020ab83a: add r1, r5, #0
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020AB820u, 3, true) + CPUTiming.FetchCycles(0x020AB840u, 2, true);
                // R1 is built from R5 here, because R0 already holds the pointer loaded from
                // R5+176.
                ctx.R1 = ctx.R5;
                // 020ab83c: add r1, #180
                { uint a = ctx.R1; uint b = 180u; uint r = a + b; ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < a; ctx.V = (int)((a ^ r) & (b ^ r)) < 0; ctx.R1 = r; }
                // 020ab83e: ldr r1, [r1, #0]
                ctx.R1 = Loads.Word(ctx.R1 + 0);
                // 020ab840: bl 0x020a8c00
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A8C00u, true);
                ctx.R14 = 0x020AB845u;
                Recomp.PushActiveCall(0x020AB844u);
                Funcs.FUN_020A8C00(ctx);
                Recomp.PopActiveCall();
                // The return point 0x020AB844 is also where the zero branch joins, so both paths
                // reach the FUN_020A414C run.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AB844u)) return;
            }
            block_39:
            // 020ab844: add r0, r5, #0
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AB840u, 4, true);
            // FUN_020A414C gets field addresses from R5+152 down to R5+44, 8 bytes apart except
            // for the gaps at 68 and 76. These are mostly the fields given to FUN_020A4174
            // earlier, now in falling order.
            ctx.R0 = ctx.R5;
            // 020ab846: add r0, #152
            { uint a = ctx.R0; uint b = 152u; uint r = a + b; ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < a; ctx.V = (int)((a ^ r) & (b ^ r)) < 0; ctx.R0 = r; }
            // 020ab848: bl 0x020a414c
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A414Cu, true);
            ctx.R14 = 0x020AB84Du;
            Recomp.PushActiveCall(0x020AB84Cu);
            Funcs.FUN_020A414C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AB84Cu)) return;
            block_40:
            // 020ab84c: add r0, r5, #0
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AB840u, 4, true);
            // FUN_020A414C on R5+144.
            ctx.R0 = ctx.R5;
            // 020ab84e: add r0, #144
            { uint a = ctx.R0; uint b = 144u; uint r = a + b; ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < a; ctx.V = (int)((a ^ r) & (b ^ r)) < 0; ctx.R0 = r; }
            // 020ab850: bl 0x020a414c
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A414Cu, true);
            ctx.R14 = 0x020AB855u;
            Recomp.PushActiveCall(0x020AB854u);
            Funcs.FUN_020A414C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AB854u)) return;
            block_41:
            // 020ab854: add r0, r5, #0
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AB840u, 4, true);
            // FUN_020A414C on R5+136.
            ctx.R0 = ctx.R5;
            // 020ab856: add r0, #136
            { uint a = ctx.R0; uint b = 136u; uint r = a + b; ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < a; ctx.V = (int)((a ^ r) & (b ^ r)) < 0; ctx.R0 = r; }
            // 020ab858: bl 0x020a414c
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A414Cu, true);
            ctx.R14 = 0x020AB85Du;
            Recomp.PushActiveCall(0x020AB85Cu);
            Funcs.FUN_020A414C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AB85Cu)) return;
            block_42:
            // 020ab85c: add r0, r5, #0
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AB840u, 2, true) + CPUTiming.FetchCycles(0x020AB860u, 2, true);
            // FUN_020A414C on R5+128.
            ctx.R0 = ctx.R5;
            // 020ab85e: add r0, #128
            { uint a = ctx.R0; uint b = 128u; uint r = a + b; ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < a; ctx.V = (int)((a ^ r) & (b ^ r)) < 0; ctx.R0 = r; }
            // 020ab860: bl 0x020a414c
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A414Cu, true);
            ctx.R14 = 0x020AB865u;
            Recomp.PushActiveCall(0x020AB864u);
            Funcs.FUN_020A414C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AB864u)) return;
            block_43:
            // 020ab864: add r0, r5, #0
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AB860u, 4, true);
            // FUN_020A414C on R5+120. Here 120 comes before 112, unlike the earlier run.
            ctx.R0 = ctx.R5;
            // 020ab866: add r0, #120
            { uint a = ctx.R0; uint b = 120u; uint r = a + b; ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < a; ctx.V = (int)((a ^ r) & (b ^ r)) < 0; ctx.R0 = r; }
            // 020ab868: bl 0x020a414c
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A414Cu, true);
            ctx.R14 = 0x020AB86Du;
            Recomp.PushActiveCall(0x020AB86Cu);
            Funcs.FUN_020A414C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AB86Cu)) return;
            block_44:
            // 020ab86c: add r0, r5, #0
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AB860u, 4, true);
            // FUN_020A414C on R5+112.
            ctx.R0 = ctx.R5;
            // 020ab86e: add r0, #112
            { uint a = ctx.R0; uint b = 112u; uint r = a + b; ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < a; ctx.V = (int)((a ^ r) & (b ^ r)) < 0; ctx.R0 = r; }
            // 020ab870: bl 0x020a414c
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A414Cu, true);
            ctx.R14 = 0x020AB875u;
            Recomp.PushActiveCall(0x020AB874u);
            Funcs.FUN_020A414C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AB874u)) return;
            block_45:
            // 020ab874: add r0, r5, #0
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AB860u, 4, true);
            // FUN_020A414C on R5+104.
            ctx.R0 = ctx.R5;
            // 020ab876: add r0, #104
            { uint a = ctx.R0; uint b = 104u; uint r = a + b; ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < a; ctx.V = (int)((a ^ r) & (b ^ r)) < 0; ctx.R0 = r; }
            // 020ab878: bl 0x020a414c
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A414Cu, true);
            ctx.R14 = 0x020AB87Du;
            Recomp.PushActiveCall(0x020AB87Cu);
            Funcs.FUN_020A414C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AB87Cu)) return;
            block_46:
            // 020ab87c: add r0, r5, #0
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AB860u, 2, true) + CPUTiming.FetchCycles(0x020AB880u, 2, true);
            // FUN_020A414C on R5+96.
            ctx.R0 = ctx.R5;
            // 020ab87e: add r0, #96
            { uint a = ctx.R0; uint b = 96u; uint r = a + b; ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < a; ctx.V = (int)((a ^ r) & (b ^ r)) < 0; ctx.R0 = r; }
            // 020ab880: bl 0x020a414c
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A414Cu, true);
            ctx.R14 = 0x020AB885u;
            Recomp.PushActiveCall(0x020AB884u);
            Funcs.FUN_020A414C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AB884u)) return;
            block_47:
            // 020ab884: add r0, r5, #0
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AB880u, 4, true);
            // FUN_020A414C on R5+88.
            ctx.R0 = ctx.R5;
            // 020ab886: add r0, #88
            { uint a = ctx.R0; uint b = 88u; uint r = a + b; ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < a; ctx.V = (int)((a ^ r) & (b ^ r)) < 0; ctx.R0 = r; }
            // 020ab888: bl 0x020a414c
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A414Cu, true);
            ctx.R14 = 0x020AB88Du;
            Recomp.PushActiveCall(0x020AB88Cu);
            Funcs.FUN_020A414C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AB88Cu)) return;
            block_48:
            // 020ab88c: add r0, r5, #0
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AB880u, 4, true);
            // FUN_020A414C on R5+80.
            ctx.R0 = ctx.R5;
            // 020ab88e: add r0, #80
            { uint a = ctx.R0; uint b = 80u; uint r = a + b; ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < a; ctx.V = (int)((a ^ r) & (b ^ r)) < 0; ctx.R0 = r; }
            // 020ab890: bl 0x020a414c
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A414Cu, true);
            ctx.R14 = 0x020AB895u;
            Recomp.PushActiveCall(0x020AB894u);
            Funcs.FUN_020A414C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AB894u)) return;
            block_49:
            // 020ab894: add r0, r5, #0
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AB880u, 4, true);
            // FUN_020A414C on R5+72.
            ctx.R0 = ctx.R5;
            // 020ab896: add r0, #72
            { uint a = ctx.R0; uint b = 72u; uint r = a + b; ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < a; ctx.V = (int)((a ^ r) & (b ^ r)) < 0; ctx.R0 = r; }
            // 020ab898: bl 0x020a414c
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A414Cu, true);
            ctx.R14 = 0x020AB89Du;
            Recomp.PushActiveCall(0x020AB89Cu);
            Funcs.FUN_020A414C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AB89Cu)) return;
            block_50:
            // 020ab89c: add r0, r5, #0
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AB880u, 2, true) + CPUTiming.FetchCycles(0x020AB8A0u, 2, true);
            // FUN_020A414C on R5+60, the field that went to FUN_020A4174 first of all.
            ctx.R0 = ctx.R5;
            // 020ab89e: add r0, #60
            { uint a = ctx.R0; uint b = 60u; uint r = a + b; ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < a; ctx.V = (int)((a ^ r) & (b ^ r)) < 0; ctx.R0 = r; }
            // 020ab8a0: bl 0x020a414c
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A414Cu, true);
            ctx.R14 = 0x020AB8A5u;
            Recomp.PushActiveCall(0x020AB8A4u);
            Funcs.FUN_020A414C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AB8A4u)) return;
            block_51:
            // 020ab8a4: add r0, r5, #0
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AB8A0u, 4, true);
            // FUN_020A414C on R5+52.
            ctx.R0 = ctx.R5;
            // 020ab8a6: add r0, #52
            { uint a = ctx.R0; uint b = 52u; uint r = a + b; ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < a; ctx.V = (int)((a ^ r) & (b ^ r)) < 0; ctx.R0 = r; }
            // 020ab8a8: bl 0x020a414c
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A414Cu, true);
            ctx.R14 = 0x020AB8ADu;
            Recomp.PushActiveCall(0x020AB8ACu);
            Funcs.FUN_020A414C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AB8ACu)) return;
            block_52:
            // 020ab8ac: add r0, r5, #0
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AB8A0u, 4, true);
            // FUN_020A414C on R5+44.
            ctx.R0 = ctx.R5;
            // 020ab8ae: add r0, #44
            { uint a = ctx.R0; uint b = 44u; uint r = a + b; ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < a; ctx.V = (int)((a ^ r) & (b ^ r)) < 0; ctx.R0 = r; }
            // 020ab8b0: bl 0x020a414c
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A414Cu, true);
            ctx.R14 = 0x020AB8B5u;
            Recomp.PushActiveCall(0x020AB8B4u);
            Funcs.FUN_020A414C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AB8B4u)) return;
            block_53:
            // 020ab8b4: add r0, r5, #0
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AB8A0u, 4, true);
            ctx.R0 = ctx.R5;
            // 020ab8b6: add r0, #24
            { uint a = ctx.R0; uint b = 24u; uint r = a + b; ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < a; ctx.V = (int)((a ^ r) & (b ^ r)) < 0; ctx.R0 = r; }
            // 020ab8b8: bl 0x020abbc0
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020ABBC0u, true);
            // The field at R5+24 goes to FUN_020ABBC0, the counterpart call to FUN_020ABB9C made
            // on the same address earlier.
            ctx.R14 = 0x020AB8BDu;
            Recomp.PushActiveCall(0x020AB8BCu);
            Funcs.FUN_020ABBC0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AB8BCu)) return;
            block_54:
            // 020ab8bc: add r0, r5, #4
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AB8A0u, 2, true) + CPUTiming.FetchCycles(0x020AB8C0u, 1, true);
            { uint a = ctx.R5; uint b = 4u; uint r = a + b; ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < a; ctx.V = (int)((a ^ r) & (b ^ r)) < 0; ctx.R0 = r; }
            // 020ab8be: bl 0x020a414c
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A414Cu, true);
            // FUN_020A414C on R5+4 is the last call. After it, R0 is set back to the object
            // pointer as the return value.
            ctx.R14 = 0x020AB8C3u;
            Recomp.PushActiveCall(0x020AB8C2u);
            Funcs.FUN_020A414C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AB8C2u)) return;
            block_55:
            // 020ab8c2: add r0, r5, #0
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020AB8C0u, 2, true);
            { uint a = ctx.R5; uint b = 0u; uint r = a + b; ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < a; ctx.V = (int)((a ^ r) & (b ^ r)) < 0; ctx.R0 = r; }
            // 020ab8c4: pop {r4, r5, r6, pc}
            uint returnTarget;
            {
                // The pop reads the four words pushed at entry from the current SP, so any callee
                // that changed SP without restoring it would change what is restored here.
                uint sp = ctx.R13;
                ctx.R4 = Memory.Read32(sp);
                ctx.R5 = Memory.Read32(sp + 4);
                ctx.R6 = Memory.Read32(sp + 8);
                // The return address comes from the saved-LR slot rather than from ctx.R14, which
                // the calls above have overwritten.
                returnTarget = Memory.Read32(sp + 12);
                // As with the push, the four-word transfer is charged less than four single reads.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 4, false);
                ctx.R13 = sp + 16;
                // The branch is charged in Thumb or ARM mode according to bit 0 of the target.
                Scheduler.Cycles += CPUTiming.JumpCycles(returnTarget, (returnTarget & 1u) != 0);
                // A popped address equal to the entry LR means a normal return. Anything else
                // means the stack slot was changed while the routine ran, and control is
                // redirected.
                if ((returnTarget & ~1u) != base0)
                {
                    // Popped addresses that name blocks of this routine are followed with a goto,
                    // so the code continues inside the same call.
                    switch (returnTarget & ~1u)
                    {
                        case 0x020AB6DAu: goto block_2;
                        case 0x020AB6E2u: goto block_3;
                        case 0x020AB6EAu: goto block_4;
                        case 0x020AB708u: goto block_8;
                        case 0x020AB71Eu: goto block_10;
                        case 0x020AB72Eu: goto block_11;
                        case 0x020AB7AAu: goto block_24;
                        case 0x020AB7B8u: goto block_25;
                        case 0x020AB7CAu: goto block_26;
                        case 0x020AB7CCu: goto block_27;
                        case 0x020AB7E4u: goto block_29;
                        case 0x020AB7F2u: goto block_30;
                        case 0x020AB844u: goto block_39;
                    }
                    // Unsigned subtraction turns this into a single range check from 0x020AB6C6 up
                    // to, but not including, 0x020AB8D8 (0x020AB6C6 + 530). For example,
                    // 0x020AB700 gives 58, so the address is inside the routine but is no block
                    // start, and the error is thrown. 0x020AB6C4 wraps to 0xFFFFFFFE and passes
                    // through.
                    if ((returnTarget & ~1u) - 0x020AB6C6u < 530u)
                        throw Recomp.JumpError("FUN_020AB6C4", 0x020AB8C4u, returnTarget);
                    // For targets outside the routine, the caller's LR is kept before the jump,
                    // which may change R14.
                    uint callerReturn = ctx.R14;
                    // Control goes to the popped address, and TailJump then carries on towards the
                    // kept LR and this frame's entry return address.
                    Recomp.IndirectJump(ctx, returnTarget);
                    Recomp.TailJump(ctx, callerReturn, base0);
                }
            }
            // Bit 5 of CPSR is the Thumb state bit. It is set from bit 0 of the return address, and
            // every other bit is kept.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((returnTarget & 1u) << 5), 255);
        }
    }
}
